namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 外贸企业不予免抵退税申报_申报明细:与生产企业的申报明细同样计算人民币、美元金额
    /// </summary>
    public class frmWM_BYMDTS_SBMX : frmSC_BYMDTS_SBMX
    {
    }
}
