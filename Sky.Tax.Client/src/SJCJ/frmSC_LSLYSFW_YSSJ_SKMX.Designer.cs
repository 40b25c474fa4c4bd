namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 历史录用物流服务实现数据审核明细
	/// </summary>
	/// <version>1.0</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_LSLYSFW_YSSJ_SKMX : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
