namespace Sky.Tax.Client.Config {
	public partial class frmCatchConfig : frmAppConfig {
		private System.ComponentModel.IContainer components = null;
    }
}
