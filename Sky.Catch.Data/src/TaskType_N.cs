/*
 * Has the same five members as TaskType, in the same order, so their numeric values match.
 */
namespace Sky.Catch.Data
{
    public enum TaskType_N
    {
        Querying,
        Waiting,
        Success,
        Fail,
        ReQuerying
    }
}
