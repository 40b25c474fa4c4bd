namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 生产企业历史录用物流服务应付数据的录入窗体的基类
    /// </summary>
    public class frmSC_LSLYSFW_YFSJ_MDTS : FrmDataView
    {
    }
}
