using Sky.Framework;
using Sky.Framework.Helper;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
	/// <summary>
	/// Form for backing up a database file and repairing one chosen through the file dialog.
	/// </summary>
	public class frmRepairDB : Sky.Framework.UI.MyForm
	{
		#region 常量

		private readonly string REPAIRDB_AS_SC;

		#endregion

		#region 变量

		private string cmbRepairMode_SelectedValue;
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.OpenFileDialog ofdDB;
		private System.Windows.Forms.SaveFileDialog sfdBackupDB;
		private System.Windows.Forms.Panel panDB;
		private System.Windows.Forms.Button btnBackupDB;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button btnRepaireDB;
		private System.Windows.Forms.TextBox txtRepairFilename;
		private System.Windows.Forms.Label label10;

		/// <summary>
		/// Runs once, before the first instance is created or any static member is used.
		/// </summary>
		static frmRepairDB()
		{
			ElberexCopyRight.Startup();
		}
	}
}
