namespace Sky.Tax.Client.SJCJ {
	public partial class frmSC_LSLYSFW_GJYS_DZBQ : frmSC_LSLYSFW_GJYS_MDTS {
		private System.ComponentModel.IContainer components = null;
	}
}
