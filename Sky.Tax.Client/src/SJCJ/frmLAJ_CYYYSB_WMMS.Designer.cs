using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCJ {
    public partial class frmLAJ_CYYYSB_WMMS : frmLAJ_CYYYSB {
		private System.ComponentModel.IContainer components = null;
    }
}
