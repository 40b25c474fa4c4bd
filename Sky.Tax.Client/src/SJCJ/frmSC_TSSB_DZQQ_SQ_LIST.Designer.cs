using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 出口退（免）税申报
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_TSSB_DZQQ_SQ_LIST : frmSC_TSSB_DZQQ {
		private System.ComponentModel.IContainer components = null;

		protected System.Windows.Forms.ToolStripButton toolStripButton_QQBQ;
    }
}
