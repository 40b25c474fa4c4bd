namespace Sky.Tax.Client.SysConfigs
{
    /// <summary>
    /// 记录范围
    /// </summary>
    enum RecordRange
    {
        /// <summary>
        /// 当前DataRow
        /// </summary>
        CurrentDataRow = 0,
        /// <summary>
        /// 当前张数所有记录
        /// </summary>
        CurrentDataList = 1,
        /// <summary>
        /// 所有记录
        /// </summary>
        AllDataRow = 2,
        /// <summary>
        /// 其它
        /// </summary>
        Others =-1
    }
}
