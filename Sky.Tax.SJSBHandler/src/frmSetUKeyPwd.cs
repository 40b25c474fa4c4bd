/*
 * Dialog asking for the USB key PIN. OK checks that a key is present and, while PIN checking is
 * on, that the key accepts the PIN; only then does it store the PIN in UKEYPWD, set Flag and close
 * with OK. Cancel closes through the button's DialogResult and leaves both unset.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.Factory;
using Cryp_Ctl;
using System;

namespace Sky.Tax.SJSBHandler
{
    public class frmSetUKeyPwd : MyModelForm
    {
        #region Define Variable
        /// <summary>
        /// The finalizer calls Dispose(false), so managed parts such as components are not released
        /// on this path.
        /// </summary>
        ~frmSetUKeyPwd()
        {
            Dispose(false);
        }
        /// <summary>
        /// Whether the USB key password is checked.
        /// </summary>
        bool _checkUkeyPwd;
        CryptCtl baseCtl;
        string strLicence;
        #endregion

        private IContainer components;
        private Panel panelMain;
        private GroupBox grpPwd;
        private TextBox txtPwd;
        private Button btnOK;
        private Label lblPwd;
        private Button btnCancel;

        /// <summary>
        /// 获取或设置USBKEY的解密口令
        /// </summary>
        public string UKEYPWD { get; set; }
        /// <summary>
        /// 保存时是否执行
        /// </summary>
        public bool Flag { get; private set; }

        public frmSetUKeyPwd()
        {
            InitializeComponent();
            baseCtl = new CryptCtl();
            _checkUkeyPwd = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.Panel();
            this.grpPwd = new System.Windows.Forms.GroupBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.grpPwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPwd
            // 
            this.lblPwd.Location = new System.Drawing.Point(16, 28);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(90, 21);
            this.lblPwd.Text = "USB KEY 口令：";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(110, 28);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(160, 21);
            this.txtPwd.TabIndex = 0;
            // 
            // grpPwd
            // 
            this.grpPwd.Controls.Add(this.lblPwd);
            this.grpPwd.Controls.Add(this.txtPwd);
            this.grpPwd.Location = new System.Drawing.Point(12, 10);
            this.grpPwd.Name = "grpPwd";
            this.grpPwd.Size = new System.Drawing.Size(300, 70);
            this.grpPwd.TabStop = false;
            this.grpPwd.Text = "请插入USB KEY并输入其口令";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.grpPwd);
            this.panelMain.Controls.Add(this.btnOK);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // frmSetUKeyPwd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(326, 130);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetUKeyPwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "USB KEY 口令";
            this.grpPwd.ResumeLayout(false);
            this.grpPwd.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 没有 USB KEY 或口令错误时不关闭;口令对时记下口令
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The device is opened on every click, so a key inserted while the dialog is open is
            // found on the next try.
            if (!baseCtl.OpenDevice())
            {
                ShowMessage("未检测到USB KEY，请插入后再试。");
                return;
            }
            if (_checkUkeyPwd && !baseCtl.VerifyPin(txtPwd.Text))
            {
                ShowMessage("USB KEY 口令错误，请重新输入。");
                // Selecting the text before focusing lets the next keystrokes replace the rejected
                // PIN.
                txtPwd.SelectAll();
                txtPwd.Focus();
                return;
            }
            UKEYPWD = txtPwd.Text;
            Flag = true;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
