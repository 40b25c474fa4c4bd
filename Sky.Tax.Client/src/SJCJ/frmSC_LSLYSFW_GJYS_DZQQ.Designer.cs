using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 历史录用物流服务跨境运输实现数据审核
	/// </summary>
	/// <version>1.0</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_LSLYSFW_GJYS_DZQQ : frmSC_LSLYSFW_GJYS_MDTS {
		private System.ComponentModel.IContainer components = null;
    }
}
