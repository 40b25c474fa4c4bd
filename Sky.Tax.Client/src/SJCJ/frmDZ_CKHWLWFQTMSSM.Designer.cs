using Sky.Tax.RunTime;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 出口货物离岸价外贸免税说明
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmDZ_CKHWLWFQTMSSM : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
