namespace Sky.Framework
{
    /// <summary>
    /// 异常类型
    /// </summary>
    public enum ExceptionType
    {
        /// <summary>
        /// 操作异常，例如用户重新配置程序，程序不能正确运行
        /// </summary>
        OPERATION = 0,

        /// <summary>
        /// 业务异常，例如程序员设计错误
        /// </summary>
        BIZ = 1,

        /// <summary>
        /// 数据库异常
        /// </summary>
        DATABASE = 2,

        /// <summary>
        /// Values are explicit, so reordering members does not change them.
        /// </summary>
        SIGN = 3
    }
}
