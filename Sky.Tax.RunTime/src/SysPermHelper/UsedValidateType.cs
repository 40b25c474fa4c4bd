namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 使用者可提供的数据校验类型
    /// </summary>
    public enum UsedValidateType
    {
        /// <summary>只校验必输与数据类型</summary>
        None = 0,

        /// <summary>另按列定义的校验表达式(正则)校验</summary>
        Expression = 1
    }
}
