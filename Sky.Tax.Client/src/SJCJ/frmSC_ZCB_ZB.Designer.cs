using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ {
	public partial class frmSC_ZCB_ZB : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
