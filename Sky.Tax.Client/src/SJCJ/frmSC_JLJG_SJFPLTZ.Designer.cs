using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 申报-进项调整导出申报文件
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_JLJG_SJFPLTZ : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
