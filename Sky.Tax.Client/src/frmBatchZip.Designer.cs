using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client {
	public partial class frmBatchZip : TaxModelForm {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox skyGroupBox4;

		private Sky.Tax.UIControls.MyTextBox skyTextBox_CreateProcessing;

		private System.Windows.Forms.Button skyButton_generation;

		private System.Windows.Forms.Label Label3;

		private Sky.Tax.UIControls.MyTextBox skyTextBox_SaveFile;

		private void InitializeComponent() {
			this.skyGroupBox4 = new System.Windows.Forms.GroupBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.skyTextBox_SaveFile = new Sky.Tax.UIControls.MyTextBox();
			this.skyTextBox_CreateProcessing = new Sky.Tax.UIControls.MyTextBox();
			this.skyButton_generation = new System.Windows.Forms.Button();
			this.skyGroupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(16, 28);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(80, 21);
			this.Label3.Text = "保存文件：";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// skyTextBox_SaveFile
			// 
			this.skyTextBox_SaveFile.Location = new System.Drawing.Point(100, 28);
			this.skyTextBox_SaveFile.Name = "skyTextBox_SaveFile";
			this.skyTextBox_SaveFile.Size = new System.Drawing.Size(300, 21);
			this.skyTextBox_SaveFile.TabIndex = 0;
			// 
			// skyButton_generation
			// 
			this.skyButton_generation.Location = new System.Drawing.Point(410, 26);
			this.skyButton_generation.Name = "skyButton_generation";
			this.skyButton_generation.Size = new System.Drawing.Size(75, 25);
			this.skyButton_generation.TabIndex = 1;
			this.skyButton_generation.Text = "生成";
			this.skyButton_generation.Click += new System.EventHandler(this.skyButton_generation_Click);
			// 
			// skyTextBox_CreateProcessing
			// 
			this.skyTextBox_CreateProcessing.Location = new System.Drawing.Point(16, 60);
			this.skyTextBox_CreateProcessing.Multiline = true;
			this.skyTextBox_CreateProcessing.Name = "skyTextBox_CreateProcessing";
			this.skyTextBox_CreateProcessing.ReadOnly = true;
			this.skyTextBox_CreateProcessing.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.skyTextBox_CreateProcessing.Size = new System.Drawing.Size(469, 150);
			this.skyTextBox_CreateProcessing.TabStop = false;
			// 
			// skyGroupBox4
			// 
			this.skyGroupBox4.Controls.Add(this.Label3);
			this.skyGroupBox4.Controls.Add(this.skyTextBox_SaveFile);
			this.skyGroupBox4.Controls.Add(this.skyButton_generation);
			this.skyGroupBox4.Controls.Add(this.skyTextBox_CreateProcessing);
			this.skyGroupBox4.Location = new System.Drawing.Point(12, 10);
			this.skyGroupBox4.Name = "skyGroupBox4";
			this.skyGroupBox4.Size = new System.Drawing.Size(500, 225);
			this.skyGroupBox4.Text = "批量打包本月的申报数据包";
			// 
			// frmBatchZip
			// 
			this.ClientSize = new System.Drawing.Size(524, 248);
			this.Controls.Add(this.skyGroupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBatchZip";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "批量打包申报数据";
			this.skyGroupBox4.ResumeLayout(false);
			this.skyGroupBox4.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
