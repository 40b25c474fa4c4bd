using Sky.Tax.RunTime;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJCJ {
    /// <summary>
    /// 进口货物报关单明细
    /// </summary>
	public partial class frmSC_JLJG_JKBGDTZ : FrmDataView {
		protected Sky.Tax.Factory.SqlHelper SqlHelper;

		private System.ComponentModel.IContainer components = null;
    }
}
