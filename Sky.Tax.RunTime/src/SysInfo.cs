namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 业务参数(ParameterString)的名称
    /// </summary>
    public static class SysInfo
    {
        /// <summary>当前业务代码(企业)</summary>
        public const string BUSCOMPANYID = "BUSCOMPANYID";
    }
}
