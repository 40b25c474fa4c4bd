using System.Windows.Forms;
using Sky.OldToNew;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJCX {
	public partial class frmSaveQuery : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label Label1;

		private Sky.Tax.UIControls.MyTextBox skyTextBox1;

		private System.Windows.Forms.Label Label2;

		private Sky.Tax.UIControls.MyTextBox skyTextBox2;

		private System.Windows.Forms.Button skyButton1;

		private System.Windows.Forms.Button skyButton2;

		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.skyTextBox1 = new Sky.Tax.UIControls.MyTextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.skyTextBox2 = new Sky.Tax.UIControls.MyTextBox();
			this.skyButton1 = new System.Windows.Forms.Button();
			this.skyButton2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(16, 20);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(80, 20);
			this.Label1.Text = "查询名称：";
			// 
			// skyTextBox1
			// 
			this.skyTextBox1.Location = new System.Drawing.Point(96, 17);
			this.skyTextBox1.MaxLength = 50;
			this.skyTextBox1.Name = "skyTextBox1";
			this.skyTextBox1.Size = new System.Drawing.Size(240, 21);
			this.skyTextBox1.TextChanged += new System.EventHandler(this.skyTextBox1_TextChanged);
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(16, 52);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(80, 20);
			this.Label2.Text = "查询说明：";
			// 
			// skyTextBox2
			// 
			this.skyTextBox2.Location = new System.Drawing.Point(96, 49);
			this.skyTextBox2.MaxLength = 200;
			this.skyTextBox2.Name = "skyTextBox2";
			this.skyTextBox2.Size = new System.Drawing.Size(240, 21);
			// 
			// skyButton1
			// 
			this.skyButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.skyButton1.Enabled = false;
			this.skyButton1.Location = new System.Drawing.Point(170, 86);
			this.skyButton1.Name = "skyButton1";
			this.skyButton1.Size = new System.Drawing.Size(75, 25);
			this.skyButton1.Text = "确定";
			// 
			// skyButton2
			// 
			this.skyButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.skyButton2.Location = new System.Drawing.Point(261, 86);
			this.skyButton2.Name = "skyButton2";
			this.skyButton2.Size = new System.Drawing.Size(75, 25);
			this.skyButton2.Text = "取消";
			// 
			// frmSaveQuery
			// 
			this.AcceptButton = this.skyButton1;
			this.CancelButton = this.skyButton2;
			this.ClientSize = new System.Drawing.Size(356, 126);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.skyTextBox1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.skyTextBox2);
			this.Controls.Add(this.skyButton1);
			this.Controls.Add(this.skyButton2);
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
