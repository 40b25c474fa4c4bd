/*
 * Task states; Querying is zero by default, and ReQuerying is four.
 */
namespace Sky.Catch.Data
{
    public enum TaskType
    {
        Querying,
        Waiting,
        Success,
        Fail,
        ReQuerying
    }
}
