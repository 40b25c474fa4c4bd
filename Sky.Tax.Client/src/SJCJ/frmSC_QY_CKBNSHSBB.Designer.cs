using System.ComponentModel;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 外贸企业出口收汇情况表
	/// </summary>
	/// <version>1.0</version>
	public partial class frmSC_QY_CKBNSHSBB : FrmDataView {
		private Sky.Tax.Factory.SqlHelper sqlHelper;

		private System.ComponentModel.IContainer components = null;
    }
}
