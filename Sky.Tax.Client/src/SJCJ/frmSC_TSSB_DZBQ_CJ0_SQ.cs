namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 实体单证补录的申请录入:与 frmSC_TSSB_DZBQ_CJ0_LIST 同样在单证补录之上
    /// </summary>
    public class frmSC_TSSB_DZBQ_CJ0_SQ : frmSC_TSSB_DZBQ
    {
    }
}
