using System.Data;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 出口退(免)税申报
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_TSSB_DZQQ_CJ : frmSC_TSSB_DZQQ {
		/// <summary>
		/// 申报信息数据行
		/// </summary>
		private DataRow _mapping_row_dzqq_cj;

		private System.ComponentModel.IContainer components = null;
    }
}
