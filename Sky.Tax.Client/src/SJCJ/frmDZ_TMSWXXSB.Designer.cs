using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 淘汰设备税务信息申报
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmDZ_TMSWXXSB : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
