using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 退（免）税系统、征管系统相关信息申请
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmDZ_TXXXSQ : FrmDataView {
		private System.ComponentModel.IContainer components = null;

    }
}
