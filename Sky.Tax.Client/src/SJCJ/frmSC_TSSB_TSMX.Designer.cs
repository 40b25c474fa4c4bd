namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 申报-明细
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_TSSB_TSMX : frmSC_TSSB_DZQQ {
		private System.ComponentModel.IContainer components = null;
    }
}
