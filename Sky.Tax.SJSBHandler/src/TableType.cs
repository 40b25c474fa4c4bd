namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// Values start at 1, so default(TableType), which is 0, matches no member.
    /// </summary>
    public enum TableType
    {
        /// <summary>
        /// The numbers may be stored or compared as integers; keep existing values unchanged.
        /// </summary>
        body = 1,
        Lcxx = 2,
        Mxxx = 3,
        hj = 4,
        hjxx = 5,
        /// <summary>
        /// 流程信息合计
        /// </summary>
        lcxxhj = 6,
        /// <summary>
        /// 应退税款
        /// </summary>
        ytse = 7,
        /// <summary>
        /// 本表累计退税情况
        /// </summary>
        tyqk = 8,
        /// <summary>
        /// 出口企业。原产地标识
        /// </summary>
        cggcsbQdxx = 9,
        /// <summary>
        /// 免抵退税申报
        /// </summary>
        qzxx = 10,
        /// <summary>
        /// 创汇开发区自产货物免抵退税计算表.出口货运单明细
        /// </summary>
        cktsCkmx = 11,
        /// <summary>
        /// 创汇开发区自产货物免抵退税计算表.进项发票明细
        /// </summary>
        cktsJhmx = 12,
        /// <summary>
        /// 增值税退税-避雨设施退税申报，进项发票明细.xml
        /// </summary>
        bysbTsmx = 13
    }
}
