namespace Sky.Tax.Client.SJCJ {
	public partial class frmSC_ZCB_WGSP : FrmDataView {
		private System.ComponentModel.IContainer components = null;
	}
}
