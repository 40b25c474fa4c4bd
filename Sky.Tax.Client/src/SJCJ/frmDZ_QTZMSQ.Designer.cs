namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 其他证明申请
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmDZ_QTZMSQ : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
