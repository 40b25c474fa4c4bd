namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 申报-明细-一般原则-免税明细
	/// 外贸企业进料加工免税核销业务明细单
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_BYMDTS_YQHW : frmSC_BYMDTS_SBMX {
		private System.ComponentModel.IContainer components = null;
    }
}
