/*
 * Lets the user choose a different database file and backup folder and writes both back to Config.
 * The constructor loads the current Config values into the two text boxes and into the old and new
 * fields. Each TextChanged handler keeps its new field equal to the trimmed box text, and the
 * browse buttons only set the box text, so edits from either source reach the fields the same way.
 * On confirm, unchanged values close the dialog with Cancel. Otherwise the database file must
 * exist, and a non-empty backup folder must exist and differ from the file's folder, before Config
 * is written and the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Framework.Helper;

namespace Sky.Tax.Client.Config
{
    public partial class frmDBConfig : TaxModelForm
    {
        #region 变量
        /// <summary>
        /// Message text is kept in fields so every check shows the same wording.
        /// </summary>
        string STR_FILE_NOT_EXIST = "文件不存在";
        string STR_OK = "系统配置完成,部分配置设置需要重启应用程序才能生效！";
        string STR_SAME_PATH = "原始路径和备份路径不能相同";

        /// <summary>
        /// The old values are compared with the new ones to tell whether the paths changed.
        /// </summary>
        string _oldDBFileName;
        string _oldDBBackupPath;
        /// <summary>
        /// Kept trimmed by the TextChanged handlers; btnConfirm_Click validates and saves these
        /// fields, not the box text.
        /// </summary>
        string _newDBFileName;
        string _newDBBackupPath;
        #endregion

        #region 设计的控件
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.MyTextBox txt_dbFileName;
        private System.Windows.Forms.Button btn_DataPath;
        private Sky.Tax.UIControls.MyTextBox txt_dbBackupPath;
        private System.Windows.Forms.Button btn_DataBackUpPath;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lblTipImportant;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label Label_info;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label skyLabel_db_path;
        private System.Windows.Forms.Label skyLabel2;
        #endregion

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmDBConfig()
        {
            ElberexCopyRight.Startup();
        }

        public frmDBConfig()
        {
            // Must run first, because the lines below read and set controls that it creates.
            InitializeComponent();

            // Turning AutoSize off lets the docked label fill its area and wrap long tips instead
            // of growing past it.
            lblTipImportant.AutoSize = false;
            lblTipImportant.Dock = DockStyle.Fill;
            lblTipImportant.TextAlign = ContentAlignment.MiddleLeft;

            //读取Config配置
            _oldDBFileName = txt_dbFileName.Text = Config.CACHE_SYSDB_PATH;
            // The chained assignment puts the same config value in both the textbox and the field,
            // so they start equal.
            _oldDBBackupPath = txt_dbBackupPath.Text = Config.CACHE_DATA_BACKUP_PATH;

            // New values start equal to the old ones, so confirming without any edits counts as no
            // change.
            _newDBFileName = _oldDBFileName;
            _newDBBackupPath = _oldDBBackupPath;
        }

        /// <summary>
        /// Builds the dialog. lblTipImportant is placed inside a local 484×34 panel, so the Fill
        /// dock set in the constructor fills that panel, not the form. Cancel closes through the
        /// button's DialogResult; btnConfirm has none, so the dialog closes on confirm only when
        /// btnConfirm_Click sets DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.skyLabel_db_path = new System.Windows.Forms.Label();
            this.txt_dbFileName = new Sky.Tax.UIControls.MyTextBox();
            this.btn_DataPath = new System.Windows.Forms.Button();
            this.skyLabel2 = new System.Windows.Forms.Label();
            this.txt_dbBackupPath = new Sky.Tax.UIControls.MyTextBox();
            this.btn_DataBackUpPath = new System.Windows.Forms.Button();
            this.Label_info = new System.Windows.Forms.Label();
            this.lblTipImportant = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skyLabel_db_path
            // 
            this.skyLabel_db_path.Location = new System.Drawing.Point(12, 28);
            this.skyLabel_db_path.Name = "skyLabel_db_path";
            this.skyLabel_db_path.Size = new System.Drawing.Size(90, 21);
            this.skyLabel_db_path.Text = "数据库文件：";
            this.skyLabel_db_path.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_dbFileName
            // 
            this.txt_dbFileName.Location = new System.Drawing.Point(104, 28);
            this.txt_dbFileName.Name = "txt_dbFileName";
            this.txt_dbFileName.Size = new System.Drawing.Size(300, 21);
            this.txt_dbFileName.TabIndex = 0;
            this.txt_dbFileName.TextChanged += new System.EventHandler(this.txt_dbFileName_TextChanged);
            // 
            // btn_DataPath
            // 
            this.btn_DataPath.Location = new System.Drawing.Point(410, 27);
            this.btn_DataPath.Name = "btn_DataPath";
            this.btn_DataPath.Size = new System.Drawing.Size(60, 23);
            this.btn_DataPath.TabIndex = 1;
            this.btn_DataPath.Text = "浏览...";
            this.btn_DataPath.Click += new System.EventHandler(this.btn_DataPath_Click);
            // 
            // skyLabel2
            // 
            this.skyLabel2.Location = new System.Drawing.Point(12, 62);
            this.skyLabel2.Name = "skyLabel2";
            this.skyLabel2.Size = new System.Drawing.Size(90, 21);
            this.skyLabel2.Text = "备份路径：";
            this.skyLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_dbBackupPath
            // 
            this.txt_dbBackupPath.Location = new System.Drawing.Point(104, 62);
            this.txt_dbBackupPath.Name = "txt_dbBackupPath";
            this.txt_dbBackupPath.Size = new System.Drawing.Size(300, 21);
            this.txt_dbBackupPath.TabIndex = 2;
            this.txt_dbBackupPath.TextChanged += new System.EventHandler(this.txt_dbBackupPath_TextChanged);
            // 
            // btn_DataBackUpPath
            // 
            this.btn_DataBackUpPath.Location = new System.Drawing.Point(410, 61);
            this.btn_DataBackUpPath.Name = "btn_DataBackUpPath";
            this.btn_DataBackUpPath.Size = new System.Drawing.Size(60, 23);
            this.btn_DataBackUpPath.TabIndex = 3;
            this.btn_DataBackUpPath.Text = "浏览...";
            this.btn_DataBackUpPath.Click += new System.EventHandler(this.btn_DataBackUpPath_Click);
            // 
            // Label_info
            // 
            this.Label_info.Location = new System.Drawing.Point(12, 96);
            this.Label_info.Name = "Label_info";
            this.Label_info.Size = new System.Drawing.Size(458, 21);
            this.Label_info.ForeColor = System.Drawing.Color.Red;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.skyLabel_db_path);
            this.groupBox1.Controls.Add(this.txt_dbFileName);
            this.groupBox1.Controls.Add(this.btn_DataPath);
            this.groupBox1.Controls.Add(this.skyLabel2);
            this.groupBox1.Controls.Add(this.txt_dbBackupPath);
            this.groupBox1.Controls.Add(this.btn_DataBackUpPath);
            this.groupBox1.Controls.Add(this.Label_info);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(484, 126);
            this.groupBox1.Text = "数据库配置";
            // 
            // lblTipImportant
            // 
            this.lblTipImportant.Name = "lblTipImportant";
            this.lblTipImportant.Text = "提示：数据库文件须已存在；修改后需要重启应用程序才能生效。";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(330, 184);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 26);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // frmDBConfig
            // 
            Panel tipPanel = new Panel();
            tipPanel.Location = new System.Drawing.Point(12, 144);
            tipPanel.Size = new System.Drawing.Size(484, 34);
            tipPanel.Controls.Add(this.lblTipImportant);
            this.AcceptButton = this.btnConfirm;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(508, 222);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(tipPanel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据库配置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void txt_dbFileName_TextChanged(object sender, EventArgs e)
        {
            // Runs on typing and also when a browse dialog sets Text, so the field always follows
            // the box.
            _newDBFileName = txt_dbFileName.Text.Trim();
        }

        private void txt_dbBackupPath_TextChanged(object sender, EventArgs e)
        {
            // Same as the file name box: the trimmed text becomes the candidate backup path.
            _newDBBackupPath = txt_dbBackupPath.Text.Trim();
        }

        /// <summary>
        /// 选择业务数据库文件
        /// </summary>
        private void btn_DataPath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The .db filter comes first, so it is the one selected when the dialog opens.
                dialog.Filter = "数据库文件(*.db)|*.db|所有文件(*.*)|*.*";
                // Starting from the current text preselects the file already entered.
                dialog.FileName = txt_dbFileName.Text;
                // On Cancel the box is left as it was, so the new-value field is not touched
                // either.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txt_dbFileName.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// 选择数据备份路径
        /// </summary>
        private void btn_DataBackUpPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Opens the folder browser at the folder already entered.
                dialog.SelectedPath = txt_dbBackupPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txt_dbBackupPath.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 校验并保存改动的路径:数据库文件须存在,备份路径须存在且不同于数据库所在的路径
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // With no edits, the constructor made both pairs equal, so the dialog closes as Cancel
            // and Config is not written.
            if (_newDBFileName == _oldDBFileName && _newDBBackupPath == _oldDBBackupPath)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            // The entered name is resolved through TaxRunning.Global.GetFullPath only for the
            // existence check; the unresolved name is what gets saved.
            string dbFile = TaxRunning.Global.GetFullPath(_newDBFileName);
            if (!File.Exists(dbFile))
            {
                // The message shows the name as entered, not the resolved path.
                Label_info.Text = STR_FILE_NOT_EXIST + "：" + _newDBFileName;
                txt_dbFileName.Focus();
                return;
            }
            // An empty backup path skips both backup checks and is saved as empty.
            if (!string.IsNullOrEmpty(_newDBBackupPath))
            {
                string backupPath = TaxRunning.Global.GetFullPath(_newDBBackupPath);
                if (!Directory.Exists(backupPath))
                {
                    Label_info.Text = STR_FILE_NOT_EXIST + "：" + _newDBBackupPath;
                    txt_dbBackupPath.Focus();
                    return;
                }
                // Compares the database file's folder with the backup folder, both made absolute,
                // stripped of a trailing separator and compared ignoring case. For example,
                // C:\Data\tax.db with backup C:\data\ gives C:\Data and C:\data, which match, so
                // the backup path is rejected.
                if (string.Equals(Path.GetFullPath(Path.GetDirectoryName(dbFile)).TrimEnd(Path.DirectorySeparatorChar),
                    Path.GetFullPath(backupPath).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                {
                    Label_info.Text = STR_SAME_PATH;
                    txt_dbBackupPath.Focus();
                    return;
                }
            }
            Config.CACHE_SYSDB_PATH = _newDBFileName;
            // If the backup path was never edited and Config held null, an empty string is written
            // instead.
            Config.CACHE_DATA_BACKUP_PATH = _newDBBackupPath ?? "";
            MessageBox.Show(this, STR_OK, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult on a modal form closes it with that result.
            DialogResult = DialogResult.OK;
        }
    }
}
