using Sky.Catch.Factory;
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.PrintDriver;
using Sky.Tax.Extend.Client.Report;
using Sky.Tax.Extend.ComControls;
using System.Windows.Forms;
using Sky.Tax.Extend.Client.RunTimes;
using Sky.Tax.ExtFactory;
using Sky.Tax.Model;
using Sky.Tax.CKBGDHandler;
using Sky.Framework.UI;
using Sky.Tax.UIControls;
namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Declaration reconciliation form with two tabs, each with its own code box and grid. Results
	/// go out through an NPOI Excel helper.
	/// </summary>
	public class frmDZHD : MyForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox txtCode_kp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnSearch_kp;
		private System.Windows.Forms.TextBox txtCode_kj;
		private Sky.Tax.UIControls.DataGridView dgyblks;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Panel panel2;
		private Sky.Tax.UIControls.DataGridView dgyblls;
		private System.Windows.Forms.Label label5;
		private string caption;
		/// <summary>
		/// Non-generic Hashtables store keys and values as object, so every read needs a cast. A
		/// missing key returns null rather than throwing.
		/// </summary>
		private System.Collections.Hashtable jkbgd_145;
		private System.Collections.Hashtable ckbgd_129;
		/// <summary>
		/// These fields share the _145 suffix with jkbgd_145.
		/// </summary>
		private string L08_145;
		private string R09_145;
		private string R11_145;
		private string R20_145;
		private string OT4_145;
		private string R29_145;
		private string R31_145;
		private string OT9_145;
		private string ANM_145;
		private IDatabaseAccess sqlHelper;
		private ExcelHelper_NPOI excelHelper;

	}
}
