using System.Data.SqlClient;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SysConfigs {
	/// <summary>
	/// 凭证代码代码维护
	/// </summary>
	/// <version>1.0</version>
	public partial class frmPzdpdm_DMWH : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
