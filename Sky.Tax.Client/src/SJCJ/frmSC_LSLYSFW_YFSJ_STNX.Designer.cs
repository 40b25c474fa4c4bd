using System.ComponentModel;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 高级认证企业所申报物流服务应付数据明细
	/// </summary>
	/// <since>2010-12-20</since>
	public partial class frmSC_LSLYSFW_YFSJ_STNX : frmSC_LSLYSFW_YFSJ_MDTS {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
    }
}
