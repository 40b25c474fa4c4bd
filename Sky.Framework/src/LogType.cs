/*
 * Three log categories numbered 0 to 2: operation, exception and database.
 */
namespace Sky.Framework
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        OPERATION = 0,
        EXCEPATION = 1,
        DATABASE = 2
    }
}
