using System.ComponentModel;

namespace Sky.Tax.Client.SJCJ {
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_TSSB_CKCJ : Sky.Tax.RunTime.UI.TaxForm {
		private const string STR_ALWAYS_TRUE = "1=1";

		/// <summary>
		/// 带选择列的DataGridView与DataTable的默认筛选条件字段名
		/// </summary>
		private const string CHECK_COL_NAME = "CheckedCol";

		/// <summary>
		/// 出口发票号的字段名
		/// </summary>
		private const string CKFPH_NAME = "ckfph";

		/// <summary>
		/// 回车符
		/// </summary>
		private const char CHAR_ENTER = '\r';

		private const string pc = "01";

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox gb_wcj;

		private System.Windows.Forms.Panel panel_wcj;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.ComboBox cbxWCJFphm;

		private System.Windows.Forms.CheckBox chkAllWCJData;

		private System.Windows.Forms.Button btnCJ;

		private Sky.Tax.UIControls.DataGridView dgvWCJData;

		private System.Windows.Forms.ComboBox cbxSBNY;

		private System.Windows.Forms.Label Label_pc;

		private System.Windows.Forms.Panel panel_bottom;

		private System.Windows.Forms.Label lbl_msg;

		private System.Windows.Forms.GroupBox gb_ycj;

		private Sky.Tax.UIControls.DataGridView dgvYCJData;

		private System.Windows.Forms.Panel panel_ycj;

		private System.Windows.Forms.CheckBox chkAllYCJData;

		private System.Windows.Forms.Button btnModifyYCJData;

		private System.Windows.Forms.Button btnDeleteYCJData;

		private System.Windows.Forms.ComboBox cbxYCJFphm;

		private System.Windows.Forms.Label label2;

		private Sky.Tax.Factory.SqlHelper sqlHelper;

		private bool isZssb;
    }
}
