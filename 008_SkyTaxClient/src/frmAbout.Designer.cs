using System.Windows.Forms;
using Sky.Tax.Client.Common;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Framework.Helper;

namespace Sky.Tax.Client {
	public partial class frmAbout : TaxModelForm {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox picLogo;

		private System.Windows.Forms.Button btnOK;

		private System.Windows.Forms.Label lblLine;

		private System.Windows.Forms.Label labLicence;

		private System.Windows.Forms.Label labTel;

		private System.Windows.Forms.Label labAppTitle;

		private System.Windows.Forms.Label labVersion;

		private System.Windows.Forms.Label labUsrInfo;

		private System.Windows.Forms.Label labRegInfo;

		private System.Windows.Forms.LinkLabel lblNetAddress;

		private System.Windows.Forms.Label labStart_End;

		private System.Windows.Forms.Label labForComplany;

		private System.Windows.Forms.Label label1;
    }
}
