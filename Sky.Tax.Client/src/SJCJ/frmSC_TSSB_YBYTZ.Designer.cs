namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 申报-一般原则
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_TSSB_YBYTZ : frmSC_TSSB_DZQQ {
		private System.ComponentModel.IContainer components = null;
    }
}
