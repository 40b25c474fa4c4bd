using System.Windows.Forms;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 外贸企业预警出口情况查询
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmDZ_QYYJCKQK_SBMX : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
