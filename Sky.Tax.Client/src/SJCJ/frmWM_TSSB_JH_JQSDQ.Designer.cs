using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 申报-免抵退时设备及配件导入
	/// </summary>
	/// <version>1.0</version>
	public partial class frmWM_TSSB_JH_JQSDQ : FrmDataView {
		private System.ComponentModel.IContainer components = null;

		protected Sky.Tax.Factory.SqlHelper SqlHelper;
    }
}
