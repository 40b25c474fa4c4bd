using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client {
	public partial class frmBatchZip : TaxModelForm {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox skyGroupBox4;

		private Sky.Tax.UIControls.MyTextBox skyTextBox_CreateProcessing;

		private System.Windows.Forms.Button skyButton_generation;

		private System.Windows.Forms.Label Label3;

		private Sky.Tax.UIControls.MyTextBox skyTextBox_SaveFile;
    }
}
