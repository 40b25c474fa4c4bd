/*
 * A login dialog. It looks up the entered user id in the system database's sysuser table with
 * SQL_USER and compares the pwd column's text with the typed password. On a match it calls
 * TaxRunning.Global.Login with the id and the usernamechs column and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client
{
    //输入用户名和密码
    public class frmLogin : TaxModelForm
    {
        #region
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel_main;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private Sky.Tax.UIControls.MyTextBox txtPwd;
        private Sky.Tax.UIControls.MyTextBox txtName;
        /// <summary>
        /// The helper must be set before the credentials are checked.
        /// </summary>
        private SqlHelper SqlHelper;
        private System.Windows.Forms.Timer timerResize;
        #endregion

        /// <summary>
        /// The user id goes in as a parameter.
        /// </summary>
        const string SQL_USER = "select * from sysuser where userid = @userid";

        public frmLogin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel_main = new System.Windows.Forms.Panel();
            this.txtName = new Sky.Tax.UIControls.MyTextBox();
            this.txtPwd = new Sky.Tax.UIControls.MyTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblPwd = new System.Windows.Forms.Label();
            this.skyPanel_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            lblName.Location = new System.Drawing.Point(30, 28);
            lblName.Size = new System.Drawing.Size(70, 21);
            lblName.Text = "用户名：";
            lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(104, 28);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 21);
            this.txtName.TabIndex = 0;
            // 
            // lblPwd
            // 
            lblPwd.Location = new System.Drawing.Point(30, 64);
            lblPwd.Size = new System.Drawing.Size(70, 21);
            lblPwd.Text = "密码：";
            lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(104, 64);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(180, 21);
            this.txtPwd.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(204, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // skyPanel_main
            // 
            this.skyPanel_main.Controls.Add(lblName);
            this.skyPanel_main.Controls.Add(this.txtName);
            this.skyPanel_main.Controls.Add(lblPwd);
            this.skyPanel_main.Controls.Add(this.txtPwd);
            this.skyPanel_main.Controls.Add(this.btnOK);
            this.skyPanel_main.Controls.Add(this.btnCancel);
            this.skyPanel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel_main.Name = "skyPanel_main";
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 210);
            this.Controls.Add(this.skyPanel_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.skyPanel_main.ResumeLayout(false);
            this.skyPanel_main.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按系统库的用户核对用户名与密码,通过后记下登录用户及其权限
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string userId = txtName.Text.Trim();
            // The user id is trimmed; the password below is used exactly as typed.
            DataTable users = SysDBHelper.DbHelper.ExecuteDatatable(SQL_USER, SysDBHelper.Parameter("@userid", userId));
            if (users.Rows.Count == 0)
            {
                ShowMessage("用户名不存在，请重新输入。");
                txtName.Focus();
                return;
            }
            // A case-sensitive text comparison; Convert.ToString turns a DBNull pwd into "", which
            // matches an empty password.
            if (Convert.ToString(users.Rows[0]["pwd"]) != txtPwd.Text)
            {
                ShowMessage("密码错误，请重新输入。");
                // Selecting the text lets the next typing replace the wrong password.
                txtPwd.SelectAll();
                txtPwd.Focus();
                return;
            }
            // The Chinese user name stored here comes from the usernamechs column of the matched
            // row.
            TaxRunning.Global.Login(userId, Convert.ToString(users.Rows[0]["usernamechs"]));
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmLogin()
        {
            ElberexCopyRight.Startup();
        }
    }
}
