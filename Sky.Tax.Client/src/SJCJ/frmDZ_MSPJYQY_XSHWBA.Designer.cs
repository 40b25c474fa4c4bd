namespace Sky.Tax.Client.SJCJ {
	public partial class frmDZ_MSPJYQY_XSHWBA : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
