namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 生产企业历史录用物流服务跨境运输的录入窗体的基类
    /// </summary>
    public class frmSC_LSLYSFW_GJYS_MDTS : FrmDataView
    {
    }
}
