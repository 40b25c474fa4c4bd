using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 比例调整，税款征据，缴库日期
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frm_RDXXCH : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
