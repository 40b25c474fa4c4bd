using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Framework.Helper;

namespace Sky.Tax.Client {
	public partial class frmAbout : TaxModelForm {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox picLogo;

		private System.Windows.Forms.Button btnOK;

		private System.Windows.Forms.Label lblLine;

		private System.Windows.Forms.Label labLicence;

		private System.Windows.Forms.Label labTel;

		private System.Windows.Forms.Label labAppTitle;

		private System.Windows.Forms.Label labVersion;

		private System.Windows.Forms.Label labUsrInfo;

		private System.Windows.Forms.Label labRegInfo;

		private System.Windows.Forms.LinkLabel lblNetAddress;

		private System.Windows.Forms.Label labStart_End;

		private System.Windows.Forms.Label labForComplany;

		private System.Windows.Forms.Label label1;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.labAppTitle = new System.Windows.Forms.Label();
			this.labVersion = new System.Windows.Forms.Label();
			this.labUsrInfo = new System.Windows.Forms.Label();
			this.labForComplany = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labLicence = new System.Windows.Forms.Label();
			this.labRegInfo = new System.Windows.Forms.Label();
			this.labStart_End = new System.Windows.Forms.Label();
			this.lblLine = new System.Windows.Forms.Label();
			this.labTel = new System.Windows.Forms.Label();
			this.lblNetAddress = new System.Windows.Forms.LinkLabel();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// picLogo
			// 
			this.picLogo.Location = new System.Drawing.Point(20, 20);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(48, 48);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// labAppTitle
			// 
			this.labAppTitle.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
			this.labAppTitle.Location = new System.Drawing.Point(84, 20);
			this.labAppTitle.Name = "labAppTitle";
			this.labAppTitle.Size = new System.Drawing.Size(300, 24);
			// 
			// labVersion
			// 
			this.labVersion.Location = new System.Drawing.Point(84, 50);
			this.labVersion.Name = "labVersion";
			this.labVersion.Size = new System.Drawing.Size(300, 20);
			// 
			// labUsrInfo
			// 
			this.labUsrInfo.Location = new System.Drawing.Point(84, 74);
			this.labUsrInfo.Name = "labUsrInfo";
			this.labUsrInfo.Size = new System.Drawing.Size(300, 20);
			// 
			// labForComplany
			// 
			this.labForComplany.Location = new System.Drawing.Point(84, 98);
			this.labForComplany.Name = "labForComplany";
			this.labForComplany.Size = new System.Drawing.Size(300, 20);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(84, 122);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 20);
			this.label1.Text = "许可证：";
			// 
			// labLicence
			// 
			this.labLicence.AutoEllipsis = true;
			this.labLicence.Location = new System.Drawing.Point(154, 122);
			this.labLicence.Name = "labLicence";
			this.labLicence.Size = new System.Drawing.Size(230, 20);
			// 
			// labRegInfo
			// 
			this.labRegInfo.Location = new System.Drawing.Point(84, 146);
			this.labRegInfo.Name = "labRegInfo";
			this.labRegInfo.Size = new System.Drawing.Size(300, 20);
			// 
			// labStart_End
			// 
			this.labStart_End.Location = new System.Drawing.Point(84, 170);
			this.labStart_End.Name = "labStart_End";
			this.labStart_End.Size = new System.Drawing.Size(300, 20);
			// 
			// lblLine
			// 
			this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine.Location = new System.Drawing.Point(20, 200);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new System.Drawing.Size(364, 2);
			// 
			// labTel
			// 
			this.labTel.Location = new System.Drawing.Point(20, 212);
			this.labTel.Name = "labTel";
			this.labTel.Size = new System.Drawing.Size(364, 20);
			// 
			// lblNetAddress
			// 
			this.lblNetAddress.Location = new System.Drawing.Point(20, 236);
			this.lblNetAddress.Name = "lblNetAddress";
			this.lblNetAddress.Size = new System.Drawing.Size(260, 20);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(304, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确定";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(404, 272);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.labAppTitle);
			this.Controls.Add(this.labVersion);
			this.Controls.Add(this.labUsrInfo);
			this.Controls.Add(this.labForComplany);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labLicence);
			this.Controls.Add(this.labRegInfo);
			this.Controls.Add(this.labStart_End);
			this.Controls.Add(this.lblLine);
			this.Controls.Add(this.labTel);
			this.Controls.Add(this.lblNetAddress);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "关于";
			this.Load += new System.EventHandler(this.frmAbout_Load);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
