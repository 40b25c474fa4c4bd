using Sky.Tax.RunTime;

namespace Sky.Tax.Client.SJCL {
	public partial class frmTZTSDY : frmSBSJPrint {
		private System.ComponentModel.IContainer components = null;
    }
}
