namespace Sky.Framework
{
    /// <summary>
    /// 错误类型
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// ERROR is 0, so an unset ErrorType reads as ERROR, not NONE.
        /// </summary>
        ERROR = 0,

        WRAN = 1,

        NONE = 2,

        /// <summary>
        /// 输入的值类型正确
        /// </summary>
        TypeRight = 3,

        /// <summary>
        /// 校验通过
        /// </summary>
        SUCCESS = 4
    }
}
