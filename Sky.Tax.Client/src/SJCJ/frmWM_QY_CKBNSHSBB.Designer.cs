using System.ComponentModel;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 外贸企业出口收汇情况表
	/// </summary>
	/// <version>1.0</version>
	public partial class frmWM_QY_CKBNSHSBB : FrmDataView {
		private System.ComponentModel.IContainer components = null;

		private Sky.Tax.Factory.SqlHelper sqlHelper;
    }
}
