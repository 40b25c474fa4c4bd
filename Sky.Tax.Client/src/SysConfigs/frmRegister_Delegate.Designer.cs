using System.ComponentModel;
using System.Data.SqlClient;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SysConfigs {
    public partial class frmRegister_Delegate : Sky.Tax.RunTime.UI.TaxForm {
        private readonly System.Windows.Forms.OpenFileDialog openDlg;

        private readonly string licenseDir;

        private string[] FileNames;

        private string successCompany;

        private string failCompany;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.GroupBox groupBox2;

        private Sky.Tax.UIControls.MyTextBox txt_licensePath;

        private System.Windows.Forms.Button btn_browse;

        private System.Windows.Forms.Button btn_register;

        private Sky.Tax.UIControls.DataGridView dgv_cplist;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_hgqydm;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_filename;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_nsrsbh;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_starttime;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_endtime;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_licensePath = new Sky.Tax.UIControls.MyTextBox();
            this.btn_browse = new System.Windows.Forms.Button();
            this.btn_register = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgv_cplist = new Sky.Tax.UIControls.DataGridView();
            this.col_hgqydm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_nsrsbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_starttime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_endtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_cplist)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_licensePath
            // 
            this.txt_licensePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_licensePath.Location = new System.Drawing.Point(16, 24);
            this.txt_licensePath.Name = "txt_licensePath";
            this.txt_licensePath.ReadOnly = true;
            this.txt_licensePath.Size = new System.Drawing.Size(420, 21);
            // 
            // btn_browse
            // 
            this.btn_browse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_browse.Location = new System.Drawing.Point(444, 22);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(80, 26);
            this.btn_browse.TabIndex = 0;
            this.btn_browse.Text = "浏览...";
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // btn_register
            // 
            this.btn_register.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_register.Location = new System.Drawing.Point(530, 22);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(80, 26);
            this.btn_register.TabIndex = 1;
            this.btn_register.Text = "注册";
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_licensePath);
            this.groupBox1.Controls.Add(this.btn_browse);
            this.groupBox1.Controls.Add(this.btn_register);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(624, 60);
            this.groupBox1.Text = "代理企业许可证文件";
            // 
            // dgv_cplist
            // 
            this.col_hgqydm.HeaderText = "海关企业代码";
            this.col_hgqydm.Name = "col_hgqydm";
            this.col_filename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_filename.HeaderText = "许可证文件";
            this.col_filename.Name = "col_filename";
            this.col_nsrsbh.HeaderText = "纳税人识别号";
            this.col_nsrsbh.Name = "col_nsrsbh";
            this.col_starttime.HeaderText = "开始时间";
            this.col_starttime.Name = "col_starttime";
            this.col_endtime.HeaderText = "结束时间";
            this.col_endtime.Name = "col_endtime";
            this.dgv_cplist.AllowUserToAddRows = false;
            this.dgv_cplist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_hgqydm, this.col_filename, this.col_nsrsbh, this.col_starttime, this.col_endtime });
            this.dgv_cplist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_cplist.Name = "dgv_cplist";
            this.dgv_cplist.ReadOnly = true;
            this.dgv_cplist.RowHeadersVisible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgv_cplist);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "企业列表";
            // 
            // frmRegister_Delegate
            // 
            this.ClientSize = new System.Drawing.Size(624, 400);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmRegister_Delegate";
            this.Text = "代理企业注册";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_cplist)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
