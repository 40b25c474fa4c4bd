namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 指标项目申报清单
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_ZBXM_SBQD : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
