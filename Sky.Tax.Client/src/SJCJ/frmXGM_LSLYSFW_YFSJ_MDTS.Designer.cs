namespace Sky.Tax.Client.SJCJ {
	public partial class frmXGM_LSLYSFW_YFSJ_MDTS : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
