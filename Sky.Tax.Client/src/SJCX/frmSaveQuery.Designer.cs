using System.Windows.Forms;
using Sky.OldToNew;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJCX {
	public partial class frmSaveQuery : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label Label1;

		private Sky.Tax.UIControls.MyTextBox skyTextBox_Name;

		private System.Windows.Forms.Label Label2;

		private Sky.Tax.UIControls.MyTextBox skyTextBox_Remark;

		private System.Windows.Forms.Button skyButton_OK;

		private System.Windows.Forms.Button skyButton_Cancel;

		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.skyTextBox_Name = new Sky.Tax.UIControls.MyTextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.skyTextBox_Remark = new Sky.Tax.UIControls.MyTextBox();
			this.skyButton_OK = new System.Windows.Forms.Button();
			this.skyButton_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(16, 20);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(80, 20);
			this.Label1.Text = "查询名称：";
			// 
			// skyTextBox_Name
			// 
			this.skyTextBox_Name.Location = new System.Drawing.Point(96, 17);
			this.skyTextBox_Name.MaxLength = 50;
			this.skyTextBox_Name.Name = "skyTextBox_Name";
			this.skyTextBox_Name.Size = new System.Drawing.Size(240, 21);
			this.skyTextBox_Name.TextChanged += new System.EventHandler(this.skyTextBox_Name_TextChanged);
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(16, 52);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(80, 20);
			this.Label2.Text = "查询说明：";
			// 
			// skyTextBox_Remark
			// 
			this.skyTextBox_Remark.Location = new System.Drawing.Point(96, 49);
			this.skyTextBox_Remark.MaxLength = 200;
			this.skyTextBox_Remark.Name = "skyTextBox_Remark";
			this.skyTextBox_Remark.Size = new System.Drawing.Size(240, 21);
			// 
			// skyButton_OK
			// 
			this.skyButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.skyButton_OK.Enabled = false;
			this.skyButton_OK.Location = new System.Drawing.Point(170, 86);
			this.skyButton_OK.Name = "skyButton_OK";
			this.skyButton_OK.Size = new System.Drawing.Size(75, 25);
			this.skyButton_OK.Text = "确定";
			// 
			// skyButton_Cancel
			// 
			this.skyButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.skyButton_Cancel.Location = new System.Drawing.Point(261, 86);
			this.skyButton_Cancel.Name = "skyButton_Cancel";
			this.skyButton_Cancel.Size = new System.Drawing.Size(75, 25);
			this.skyButton_Cancel.Text = "取消";
			// 
			// frmSaveQuery
			// 
			this.AcceptButton = this.skyButton_OK;
			this.CancelButton = this.skyButton_Cancel;
			this.ClientSize = new System.Drawing.Size(356, 126);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.skyTextBox_Name);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.skyTextBox_Remark);
			this.Controls.Add(this.skyButton_OK);
			this.Controls.Add(this.skyButton_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSaveQuery";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "保存查询";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
