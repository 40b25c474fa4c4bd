namespace Sky.Tax.Model
{
    /// <summary>
    /// 申报数据行的数据状态(各申报表 datastatus 列中存放其数值)
    /// </summary>
    public enum DataStatus
    {
        /// <summary>已更新</summary>
        UpdateStatus,
        /// <summary>月度已保存</summary>
        MonthSave
    }
}
