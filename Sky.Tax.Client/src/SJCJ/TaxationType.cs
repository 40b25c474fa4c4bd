namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 征税方式
    /// </summary>
    public enum TaxationType
    {
        /// <summary>
        /// 没有征税方式
        /// </summary>
        NOTAXATION = -1,
        /// <summary>
        /// 尚未设定征税方式(同 NOTAXATION;frmWM_TSSB_JH 以此为初值)
        /// </summary>
        Null = NOTAXATION,
        /// <summary>
        /// 增值税
        /// </summary>
        ZZS = 0,
        /// <summary>
        /// 消费税(从价定率)
        /// </summary>
        XFS_CJDL = 1,
        /// <summary>
        /// 消费税(从量定额)
        /// </summary>
        XFS_CLDE = 2,
        /// <summary>
        /// 消费税
        /// </summary>
        XFS_SCZS = 3,
        /// <summary>
        /// frmSC_ZCB_WTJG_GJYCL 的默认征税方式(代码中没有其它说明)
        /// </summary>
        ShouJiao
    }
}
