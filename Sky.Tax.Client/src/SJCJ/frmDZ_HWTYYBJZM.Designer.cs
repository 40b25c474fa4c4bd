using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper ;

namespace Sky.Tax.Client.SJCJ {
	/// <summary>
	/// 分类报关提供货物同一要件证明
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmDZ_HWTYYBJZM : FrmDataView {
        private Sky.Tax.Factory.SqlHelper SqlHelper;

        private string _ck_table_name;

        private System.ComponentModel.IContainer components = null;
    }
}
