using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Client.RunTimes;
using Sky.Tax.Extend.Client.SJZL;
using Sky.Tax.Extend.ComControls;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.Extend.SBSJSH;
using Sky.Tax.ImportHandler;
using Sky.Tax.RunTime;
using Sky.PrintDriver;

namespace Sky.Tax.Extend.Client {
	public partial class frmHHCBQG : frmSBSJZC {
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds only the designer controls. The frmSBSJZC constructor has already run by then.
		/// </summary>
		public frmHHCBQG() {
			InitializeComponent();
        }
	}
}
