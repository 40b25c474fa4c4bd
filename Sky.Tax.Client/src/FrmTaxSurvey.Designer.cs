using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client {
	/// <summary>
	/// 纳税调查
	/// </summary>
	/// <version>1.0</version>
	public partial class FrmTaxSurvey : Sky.Tax.RunTime.UI.TaxForm {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl tb_Survey;

		private System.Windows.Forms.TabPage tbp_ytsqk;

		private System.Windows.Forms.TabPage tbp_dzsqqk;

		private System.Windows.Forms.PictureBox pic_ytsqk;

		private System.Windows.Forms.Panel pan_tsqk;

		private System.Windows.Forms.Panel pan_dzsqqk;

		private System.Windows.Forms.PictureBox pic_dzsqqk;

		private System.Windows.Forms.Button btn_tsqk;

		private System.Windows.Forms.Button btn_dzsqqk;

		private System.Windows.Forms.TabPage tbp_mdtqk;

		private System.Windows.Forms.PictureBox pic_mdtqk;

		private System.Windows.Forms.Panel pan_mdtqk;

		private System.Windows.Forms.Button btn_mdtqk;

		private System.Windows.Forms.Panel skyPanel2;

		private System.Windows.Forms.Button skyButton_Close;

		private System.Windows.Forms.TabPage tbp_cktsqk;

		private System.Windows.Forms.PictureBox pic_cktsqk;

		private System.Windows.Forms.Panel pan_cktsqk;

		private System.Windows.Forms.Button btn_cktsqk;

		private Sky.Tax.RunTime.DataStateItem DATA_STATUS;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tb_Survey = new System.Windows.Forms.TabControl();
			this.tbp_ytsqk = new System.Windows.Forms.TabPage();
			this.pic_ytsqk = new System.Windows.Forms.PictureBox();
			this.pan_tsqk = new System.Windows.Forms.Panel();
			this.btn_tsqk = new System.Windows.Forms.Button();
			this.tbp_dzsqqk = new System.Windows.Forms.TabPage();
			this.pic_dzsqqk = new System.Windows.Forms.PictureBox();
			this.pan_dzsqqk = new System.Windows.Forms.Panel();
			this.btn_dzsqqk = new System.Windows.Forms.Button();
			this.tbp_mdtqk = new System.Windows.Forms.TabPage();
			this.pic_mdtqk = new System.Windows.Forms.PictureBox();
			this.pan_mdtqk = new System.Windows.Forms.Panel();
			this.btn_mdtqk = new System.Windows.Forms.Button();
			this.tbp_cktsqk = new System.Windows.Forms.TabPage();
			this.pic_cktsqk = new System.Windows.Forms.PictureBox();
			this.pan_cktsqk = new System.Windows.Forms.Panel();
			this.btn_cktsqk = new System.Windows.Forms.Button();
			this.skyPanel2 = new System.Windows.Forms.Panel();
			this.skyButton_Close = new System.Windows.Forms.Button();
			this.tb_Survey.SuspendLayout();
			this.skyPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbp_ytsqk
			// 
			this.pic_ytsqk.Dock = System.Windows.Forms.DockStyle.Left;
			this.pic_ytsqk.Name = "pic_ytsqk";
			this.pic_ytsqk.Size = new System.Drawing.Size(200, 400);
			this.btn_tsqk.Location = new System.Drawing.Point(16, 16);
			this.btn_tsqk.Name = "btn_tsqk";
			this.btn_tsqk.Size = new System.Drawing.Size(100, 26);
			this.btn_tsqk.TabIndex = 0;
			this.btn_tsqk.Text = "下一项";
			this.btn_tsqk.Click += new System.EventHandler(this.btn_tsqk_Click);
			this.pan_tsqk.Controls.Add(this.btn_tsqk);
			this.pan_tsqk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_tsqk.Name = "pan_tsqk";
			this.tbp_ytsqk.Controls.Add(this.pan_tsqk);
			this.tbp_ytsqk.Controls.Add(this.pic_ytsqk);
			this.tbp_ytsqk.Name = "tbp_ytsqk";
			this.tbp_ytsqk.Text = "退税情况";
			this.tb_Survey.TabPages.Add(this.tbp_ytsqk);
			// 
			// tbp_dzsqqk
			// 
			this.pic_dzsqqk.Dock = System.Windows.Forms.DockStyle.Left;
			this.pic_dzsqqk.Name = "pic_dzsqqk";
			this.pic_dzsqqk.Size = new System.Drawing.Size(200, 400);
			this.btn_dzsqqk.Location = new System.Drawing.Point(16, 16);
			this.btn_dzsqqk.Name = "btn_dzsqqk";
			this.btn_dzsqqk.Size = new System.Drawing.Size(100, 26);
			this.btn_dzsqqk.TabIndex = 0;
			this.btn_dzsqqk.Text = "下一项";
			this.btn_dzsqqk.Click += new System.EventHandler(this.btn_dzsqqk_Click);
			this.pan_dzsqqk.Controls.Add(this.btn_dzsqqk);
			this.pan_dzsqqk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_dzsqqk.Name = "pan_dzsqqk";
			this.tbp_dzsqqk.Controls.Add(this.pan_dzsqqk);
			this.tbp_dzsqqk.Controls.Add(this.pic_dzsqqk);
			this.tbp_dzsqqk.Name = "tbp_dzsqqk";
			this.tbp_dzsqqk.Text = "单证申请情况";
			this.tb_Survey.TabPages.Add(this.tbp_dzsqqk);
			// 
			// tbp_mdtqk
			// 
			this.pic_mdtqk.Dock = System.Windows.Forms.DockStyle.Left;
			this.pic_mdtqk.Name = "pic_mdtqk";
			this.pic_mdtqk.Size = new System.Drawing.Size(200, 400);
			this.btn_mdtqk.Location = new System.Drawing.Point(16, 16);
			this.btn_mdtqk.Name = "btn_mdtqk";
			this.btn_mdtqk.Size = new System.Drawing.Size(100, 26);
			this.btn_mdtqk.TabIndex = 0;
			this.btn_mdtqk.Text = "下一项";
			this.btn_mdtqk.Click += new System.EventHandler(this.btn_mdtqk_Click);
			this.pan_mdtqk.Controls.Add(this.btn_mdtqk);
			this.pan_mdtqk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_mdtqk.Name = "pan_mdtqk";
			this.tbp_mdtqk.Controls.Add(this.pan_mdtqk);
			this.tbp_mdtqk.Controls.Add(this.pic_mdtqk);
			this.tbp_mdtqk.Name = "tbp_mdtqk";
			this.tbp_mdtqk.Text = "免抵退情况";
			this.tb_Survey.TabPages.Add(this.tbp_mdtqk);
			// 
			// tbp_cktsqk
			// 
			this.pic_cktsqk.Dock = System.Windows.Forms.DockStyle.Left;
			this.pic_cktsqk.Name = "pic_cktsqk";
			this.pic_cktsqk.Size = new System.Drawing.Size(200, 400);
			this.btn_cktsqk.Location = new System.Drawing.Point(16, 16);
			this.btn_cktsqk.Name = "btn_cktsqk";
			this.btn_cktsqk.Size = new System.Drawing.Size(100, 26);
			this.btn_cktsqk.TabIndex = 0;
			this.btn_cktsqk.Text = "完成";
			this.btn_cktsqk.Click += new System.EventHandler(this.btn_cktsqk_Click);
			this.pan_cktsqk.Controls.Add(this.btn_cktsqk);
			this.pan_cktsqk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_cktsqk.Name = "pan_cktsqk";
			this.tbp_cktsqk.Controls.Add(this.pan_cktsqk);
			this.tbp_cktsqk.Controls.Add(this.pic_cktsqk);
			this.tbp_cktsqk.Name = "tbp_cktsqk";
			this.tbp_cktsqk.Text = "出口退税情况";
			this.tb_Survey.TabPages.Add(this.tbp_cktsqk);
			this.tb_Survey.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_Survey.Name = "tb_Survey";
			// 
			// skyPanel2
			// 
			this.skyButton_Close.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.skyButton_Close.Location = new System.Drawing.Point(700, 8);
			this.skyButton_Close.Name = "skyButton_Close";
			this.skyButton_Close.Size = new System.Drawing.Size(80, 26);
			this.skyButton_Close.Text = "关闭";
			this.skyButton_Close.Click += new System.EventHandler(this.skyButton_Close_Click);
			this.skyPanel2.Controls.Add(this.skyButton_Close);
			this.skyPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.skyPanel2.Name = "skyPanel2";
			this.skyPanel2.Size = new System.Drawing.Size(800, 42);
			// 
			// FrmTaxSurvey
			// 
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.tb_Survey);
			this.Controls.Add(this.skyPanel2);
			this.Name = "FrmTaxSurvey";
			this.Text = "纳税调查";
			this.tb_Survey.ResumeLayout(false);
			this.skyPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
