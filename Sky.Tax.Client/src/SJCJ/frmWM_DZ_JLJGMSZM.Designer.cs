namespace Sky.Tax.Client.SJCJ {
	public partial class frmWM_DZ_JLJGMSZM : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
