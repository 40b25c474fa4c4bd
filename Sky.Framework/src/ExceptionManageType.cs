/*
 * Three exception handling modes, Close, Hiden and Throw, valued 0 to 2.
 */
namespace Sky.Framework
{
    /// <summary>
    /// 异常处理方式
    /// </summary>
    public enum ExceptionManageType
    {
        Close = 0,
        Hiden = 1,
        Throw = 2
    }
}
