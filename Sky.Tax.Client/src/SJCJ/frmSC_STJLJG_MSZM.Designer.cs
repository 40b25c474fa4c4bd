
namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 加工企业免税接收货物
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_STJLJG_MSZM : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
