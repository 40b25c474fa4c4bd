using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ {
	public partial class frmYF_CGGCSB_TSSB : FrmDataView {
		private Sky.Tax.Factory.SqlHelper SqlHelper;

		private System.ComponentModel.IContainer components = null;
    }
}
