/*
 * Runs an integrity check, a maintenance statement and VACUUM on a SQLite file. It also starts a
 * background backup of the current database to a file chosen in a save dialog. The maintenance
 * statement is the text in cmbRepairMode_SelectedValue, set to "reindex" by the constructor. The
 * backup button stays disabled until SBSJBackup reports back.
 */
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

		/// <summary>
		/// Holds statement text, not a mode name; it is executed directly as SQL.
		/// </summary>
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

		public frmRepairDB()
		{
			REPAIRDB_AS_SC = "reindex";
			cmbRepairMode_SelectedValue = REPAIRDB_AS_SC;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ofdDB = new System.Windows.Forms.OpenFileDialog();
			this.sfdBackupDB = new System.Windows.Forms.SaveFileDialog();
			this.panDB = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.txtRepairFilename = new System.Windows.Forms.TextBox();
			this.btnRepaireDB = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.btnBackupDB = new System.Windows.Forms.Button();
			this.panDB.SuspendLayout();
			this.SuspendLayout();
			// 
			// ofdDB / sfdBackupDB
			// 
			this.ofdDB.Filter = "数据库文件(*.db)|*.db|所有文件(*.*)|*.*";
			this.sfdBackupDB.Filter = "数据库文件(*.db)|*.db";
			this.sfdBackupDB.FileName = "TaxMaster_bak.db";
			// 
			// panDB
			// 
			this.panDB.Controls.AddRange(new System.Windows.Forms.Control[] { this.label10, this.txtRepairFilename, this.btnRepaireDB, this.label16, this.btnBackupDB });
			this.panDB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panDB.Name = "panDB";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(20, 24);
			this.label10.Name = "label10";
			this.label10.Text = "要修复的数据库";
			this.txtRepairFilename.Location = new System.Drawing.Point(120, 20);
			this.txtRepairFilename.Name = "txtRepairFilename";
			this.txtRepairFilename.Size = new System.Drawing.Size(300, 21);
			this.btnRepaireDB.Location = new System.Drawing.Point(430, 19);
			this.btnRepaireDB.Name = "btnRepaireDB";
			this.btnRepaireDB.Size = new System.Drawing.Size(90, 23);
			this.btnRepaireDB.Text = "修复数据库";
			this.btnRepaireDB.Click += new System.EventHandler(this.btnRepaireDB_Click);
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(20, 64);
			this.label16.Name = "label16";
			this.label16.Text = "备份当前申报数据库";
			this.btnBackupDB.Location = new System.Drawing.Point(430, 59);
			this.btnBackupDB.Name = "btnBackupDB";
			this.btnBackupDB.Size = new System.Drawing.Size(90, 23);
			this.btnBackupDB.Text = "备份数据库";
			this.btnBackupDB.Click += new System.EventHandler(this.btnBackupDB_Click);
			// 
			// frmRepairDB
			// 
			this.ClientSize = new System.Drawing.Size(600, 300);
			this.Controls.Add(this.panDB);
			this.Name = "frmRepairDB";
			this.Text = "数据库修复";
			this.panDB.ResumeLayout(false);
			this.panDB.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 未填文件时从对话框选取;检查完整性后重建索引并整理数据库
		/// </summary>
		private void btnRepaireDB_Click(object sender, System.EventArgs e)
		{
			// The dialog opens only when the box is empty. If it is cancelled, the box stays empty
			// and the existence check reports it.
			if (txtRepairFilename.Text.Trim().Length == 0 && ofdDB.ShowDialog(this) == DialogResult.OK)
				txtRepairFilename.Text = ofdDB.FileName;
			string file = txtRepairFilename.Text.Trim();
			if (!System.IO.File.Exists(file))
			{
				ShowMessage("数据库文件不存在：" + file);
				return;
			}
			try
			{
				SqliteHelper db = new SqliteHelper(file);
				// The check result is captured before REINDEX and VACUUM and shown afterwards. The
				// repair steps run whatever the check reports.
				string check = db.ExecuteScalarString("pragma integrity_check");
				db.ExecuteNonQuery(cmbRepairMode_SelectedValue);
				db.ExecuteNonQuery("vacuum");
				ShowMessage("修复完成，完整性检查：" + check);
			}
			catch (System.Exception ex)
			{
				// Any exception from opening or any step ends here; steps that already ran stay
				// applied.
				ShowMessage("不能修复此文件：" + ex.Message);
			}
		}

		/// <summary>把当前申报数据库在后台备份到选定的文件</summary>
		private void btnBackupDB_Click(object sender, System.EventArgs e)
		{
			if (sfdBackupDB.ShowDialog(this) != DialogResult.OK)
				return;
			btnBackupDB.Enabled = false;
			// The callback runs on this form's thread, so it can re-enable the button and show the
			// dialog's file name. error is null on success.
			SBSJBackup.Backup(this, sfdBackupDB.FileName, delegate(string error)
			{
				btnBackupDB.Enabled = true;
				ShowMessage(error == null ? "备份完成：" + sfdBackupDB.FileName : "备份失败：" + error);
			});
		}
	}
}
