using Sky.Catch.Factory;
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Platform.Permission;
using Sky.Tax.ExtFactory;
using Sky.Tax.Model;
using Sky.Tax.SysPermHelper;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client {
	public partial class frmTSYS : frmSBSJZC {
		private bool m_Flag;
		private System.ComponentModel.IContainer components;
		private Button btnDC;

		public frmTSYS() {
			InitializeComponent();
            // This must come after InitializeComponent, which creates btnDC; any earlier and the
            // field is null.
            this.btnDC.Visible = true;
		}
	}
}
