using System.Windows.Forms;
using Sky.OldToNew;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJCX {
	public partial class frmSaveQuery : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label Label1;

		private Sky.Tax.UIControls.MyTextBox skyTextBox1;

		private System.Windows.Forms.Label Label2;

		private Sky.Tax.UIControls.MyTextBox skyTextBox2;

		private System.Windows.Forms.Button skyButton1;

		private System.Windows.Forms.Button skyButton2;
    }
}
