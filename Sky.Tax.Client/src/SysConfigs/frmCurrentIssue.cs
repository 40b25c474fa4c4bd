/*
 * A login-time dialog that shows the logged-in user and lets them pick one of their company
 * configurations and its current filing month. Load lists the user's Usr_config entries and
 * selects the first, which puts that entry's Sbny in the text box. OK checks that the text is a
 * valid yyyyMM month, saves it on the selected entry, copies the month and company code into the
 * global UserSetting, optionally shows a backup dialog, and closes with OK.
 * frmCurrentIssueDelegate is a subclass that only adds its own static constructor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.Model;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Tools;
using Sky.Tax.Client.Config;
namespace Sky.Tax.Client.SysConfigs
{
    //当前所属期
    public class frmCurrentIssue : TaxModelForm
    {
        #region 设计的控件

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblTimeText;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.Panel ctrl_split;
        protected System.Windows.Forms.ComboBox skyComboBox_HGQYDM;
        private System.Windows.Forms.Label Label_QYDM;
        private System.Windows.Forms.Label Label_Sbny;
        protected Sky.Tax.UIControls.MyTextBox txt_CURRENT_SBNY;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox ctrl_groupBox;
        private System.Windows.Forms.CheckBox cbx_backup;
        private SqlHelper SqlHelper;
        /// <summary>
        /// Background worker, so the long product-code work does not block the UI thread.
        /// </summary>
        private BackgroundWorker worker_spdm;
        /// <summary>
        /// Flag the form declares but does not read.
        /// </summary>
        private bool _xxbq;
        private string _sql;
        /// <summary>
        /// Set by the company selection; it stays null when the user has no entries, which
        /// btnOK_Click checks.
        /// </summary>
        private Usr_config Currentobj;

        #endregion

        public frmCurrentIssue()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTimeText = new System.Windows.Forms.Label();
            this.lblEdition = new System.Windows.Forms.Label();
            this.ctrl_split = new System.Windows.Forms.Panel();
            this.ctrl_groupBox = new System.Windows.Forms.GroupBox();
            this.Label_QYDM = new System.Windows.Forms.Label();
            this.skyComboBox_HGQYDM = new System.Windows.Forms.ComboBox();
            this.Label_Sbny = new System.Windows.Forms.Label();
            this.txt_CURRENT_SBNY = new Sky.Tax.UIControls.MyTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbx_backup = new System.Windows.Forms.CheckBox();
            this.ctrl_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(20, 16);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(80, 20);
            this.lblUser.Text = "用户：";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(100, 16);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(220, 20);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(20, 40);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 20);
            this.lblTime.Text = "登录时间：";
            // 
            // lblTimeText
            // 
            this.lblTimeText.Location = new System.Drawing.Point(100, 40);
            this.lblTimeText.Name = "lblTimeText";
            this.lblTimeText.Size = new System.Drawing.Size(220, 20);
            // 
            // lblEdition
            // 
            this.lblEdition.Location = new System.Drawing.Point(20, 64);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new System.Drawing.Size(300, 20);
            // 
            // ctrl_split
            // 
            this.ctrl_split.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctrl_split.Location = new System.Drawing.Point(20, 90);
            this.ctrl_split.Name = "ctrl_split";
            this.ctrl_split.Size = new System.Drawing.Size(300, 2);
            // 
            // Label_QYDM
            // 
            this.Label_QYDM.Location = new System.Drawing.Point(16, 28);
            this.Label_QYDM.Name = "Label_QYDM";
            this.Label_QYDM.Size = new System.Drawing.Size(90, 21);
            this.Label_QYDM.Text = "企业代码：";
            this.Label_QYDM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_HGQYDM
            // 
            this.skyComboBox_HGQYDM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_HGQYDM.Location = new System.Drawing.Point(110, 28);
            this.skyComboBox_HGQYDM.Name = "skyComboBox_HGQYDM";
            this.skyComboBox_HGQYDM.Size = new System.Drawing.Size(160, 20);
            this.skyComboBox_HGQYDM.TabIndex = 0;
            this.skyComboBox_HGQYDM.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_HGQYDM_SelectedIndexChanged);
            // 
            // Label_Sbny
            // 
            this.Label_Sbny.Location = new System.Drawing.Point(16, 62);
            this.Label_Sbny.Name = "Label_Sbny";
            this.Label_Sbny.Size = new System.Drawing.Size(90, 21);
            this.Label_Sbny.Text = "申报年月：";
            this.Label_Sbny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_CURRENT_SBNY
            // 
            this.txt_CURRENT_SBNY.Location = new System.Drawing.Point(110, 62);
            this.txt_CURRENT_SBNY.MaxLength = 6;
            this.txt_CURRENT_SBNY.Name = "txt_CURRENT_SBNY";
            this.txt_CURRENT_SBNY.Size = new System.Drawing.Size(160, 21);
            this.txt_CURRENT_SBNY.TabIndex = 1;
            // 
            // ctrl_groupBox
            // 
            this.ctrl_groupBox.Controls.Add(this.Label_QYDM);
            this.ctrl_groupBox.Controls.Add(this.skyComboBox_HGQYDM);
            this.ctrl_groupBox.Controls.Add(this.Label_Sbny);
            this.ctrl_groupBox.Controls.Add(this.txt_CURRENT_SBNY);
            this.ctrl_groupBox.Location = new System.Drawing.Point(20, 100);
            this.ctrl_groupBox.Name = "ctrl_groupBox";
            this.ctrl_groupBox.Size = new System.Drawing.Size(300, 100);
            this.ctrl_groupBox.Text = "当前所属期";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(240, 212);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbx_backup
            // 
            this.cbx_backup.Location = new System.Drawing.Point(20, 214);
            this.cbx_backup.Name = "cbx_backup";
            this.cbx_backup.Size = new System.Drawing.Size(200, 22);
            this.cbx_backup.TabIndex = 3;
            this.cbx_backup.Text = "进入系统前备份数据库";
            // 
            // frmCurrentIssue
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(340, 254);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTimeText);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.ctrl_split);
            this.Controls.Add(this.ctrl_groupBox);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbx_backup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCurrentIssue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "当前所属期";
            this.Load += new System.EventHandler(this.frmCurrentIssue_Load);
            this.ctrl_groupBox.ResumeLayout(false);
            this.ctrl_groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示登录用户,列出其所属的企业
        /// </summary>
        private void frmCurrentIssue_Load(object sender, EventArgs e)
        {
            lblUserName.Text = TaxRunning.Global.UserNameCHS;
            lblTimeText.Text = TaxRunning.Global.LoginTime.ToString("yyyy-MM-dd HH:mm:ss");
            lblEdition.Text = TaxRunning.Global.AppVersionType.ToString();
            foreach (Usr_config config in Usr_config.GetByUser(TaxRunning.Global.UserID))
            {
                // The combo holds the Usr_config objects themselves, so the selection handler can
                // cast SelectedItem back.
                skyComboBox_HGQYDM.Items.Add(config);
            }
            if (skyComboBox_HGQYDM.Items.Count > 0)
            {
                // Selecting the first entry fires SelectedIndexChanged, which fills the month box
                // and sets Currentobj.
                skyComboBox_HGQYDM.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选中企业的当前申报年月
        /// </summary>
        private void skyComboBox_HGQYDM_SelectedIndexChanged(object sender, EventArgs e)
        {
            Currentobj = (Usr_config)skyComboBox_HGQYDM.SelectedItem;
            txt_CURRENT_SBNY.Text = Currentobj.Sbny;
        }

        /// <summary>
        /// 保存所选企业的申报年月,作为本次登录的当前所属期
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DateTime month;
            if (Currentobj == null)
            {
                ShowMessage("没有可选的企业。");
                return;
            }
            // Requires exactly six digits forming a real month: "202501" passes, while "202513"
            // and "2025-1" fail.
            if (!DateTime.TryParseExact(txt_CURRENT_SBNY.Text.Trim(), "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out month))
            {
                ShowMessage("申报年月应为六位年月，如 202501。");
                txt_CURRENT_SBNY.Focus();
                return;
            }
            Currentobj.Sbny = txt_CURRENT_SBNY.Text.Trim();
            // The month is saved on the entry before the globals are updated.
            Currentobj.SaveSbny();
            TaxRunning.Global.UserSetting.SBNY = Currentobj.Sbny;
            // The rest of the session reads the company and filing month from UserSetting.
            TaxRunning.Global.UserSetting.HGQYDM = Currentobj.Hgqydm;
            if (cbx_backup.Checked)
            {
                using (frmBackup backup = new frmBackup())
                {
                    // The dialog's result is not checked; OK is set below whatever the backup
                    // dialog returns.
                    backup.IsBackup = true;
                    backup.ShowDialog(this);
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmCurrentIssue()
        {
            ElberexCopyRight.Startup();
        }
    }
    /// <summary>
    /// Subclass with its own static constructor. Both this one and the base one run before the
    /// first use of this type.
    /// </summary>
    public class frmCurrentIssueDelegate : frmCurrentIssue
    {
        /// <summary>
        /// Separate from the base class's private components field, which this class cannot see.
        /// </summary>
        private System.ComponentModel.IContainer components;

        static frmCurrentIssueDelegate()
        {
            ElberexCopyRight.Startup();
        }
    }
}
