using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 汇总表修订
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_TSSB_XTHHFB : FrmDataView {
		private System.ComponentModel.IContainer components = null;

		protected Sky.Tax.Factory.SqlHelper SqlHelper;
    }
}
