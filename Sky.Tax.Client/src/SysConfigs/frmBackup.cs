using System;
using System.IO;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmBackup : TaxModelForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button Btn_View;
        private System.Windows.Forms.RadioButton Ctr_SelfRB;
        private System.Windows.Forms.RadioButton Ctr_DefaultRB;
        private System.Windows.Forms.Button Btn_Backup;
        private System.Windows.Forms.Button Btn_Cancel;
        private MyTextBox Ctr_BackupDataBasePath;
        private FolderBrowserDialog Ctr_FolderBD;

        private System.Windows.Forms.ProgressBar skyProgressBar_Backup;
        private System.Windows.Forms.GroupBox skyGroupBox_Backup;
        private System.Windows.Forms.Button Btn_Exit;
        private System.Windows.Forms.Label Label_Msg;
        private System.Windows.Forms.Label Label_backup;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Panel skyPanel_bottom;
        private System.Windows.Forms.Panel skyPanel_bar;
        private System.Windows.Forms.GroupBox skyGroupBox_Log;

        private MyTextBox skyTextBox_log;

        /// <summary>
        /// Public flag, kept apart from the private isBackup field below; the two are not linked.
        /// </summary>
        public bool IsBackup { get; set; }

        /// <summary>
        /// Starts at the runtime data file folder and is read when the field is set up.
        /// </summary>
        private string Default_Bacup_Path = RuntimeEnvironment.DataFilePath;
        private string STR_BACKUP_RUNNING = "正在备份数据库,请稍候...";
        private string STR_BACKUP_SUCCESS = "数据库备份成功!";
        private string STR_BACKUP_LOG_REMARK = "数据库";
        private string STR_WORKING_LOG_REMARK = "工作日志文件";
        private string STR_BACKUP_FORM_TITLE = "数据库备份";
        private string STR_WORKING_FORM_TITLE = "工作日志文件备份";
        /// <summary>
        /// Flags that choose what gets backed up when the form closes.
        /// </summary>
        private bool HasBackup;
        private bool BoolBackupDBOnClose;
        private bool BoolWorkingLogOnClose;
        private bool isBackup = false;

        static frmBackup()
        {
            ElberexCopyRight.Startup();
        }

        public frmBackup()
        {
            InitializeComponent();
            Text = STR_BACKUP_FORM_TITLE;
            Ctr_BackupDataBasePath.Text = Default_Bacup_Path;
            Ctr_DefaultRB.Checked = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox_Backup = new System.Windows.Forms.GroupBox();
            this.Ctr_DefaultRB = new System.Windows.Forms.RadioButton();
            this.Ctr_SelfRB = new System.Windows.Forms.RadioButton();
            this.Label1 = new System.Windows.Forms.Label();
            this.Ctr_BackupDataBasePath = new Sky.Tax.UIControls.MyTextBox();
            this.Btn_View = new System.Windows.Forms.Button();
            this.skyPanel_bar = new System.Windows.Forms.Panel();
            this.Label_backup = new System.Windows.Forms.Label();
            this.skyProgressBar_Backup = new System.Windows.Forms.ProgressBar();
            this.Label_Msg = new System.Windows.Forms.Label();
            this.skyGroupBox_Log = new System.Windows.Forms.GroupBox();
            this.skyTextBox_log = new Sky.Tax.UIControls.MyTextBox();
            this.skyPanel_bottom = new System.Windows.Forms.Panel();
            this.Btn_Backup = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_Exit = new System.Windows.Forms.Button();
            this.Ctr_FolderBD = new System.Windows.Forms.FolderBrowserDialog();
            this.skyGroupBox_Backup.SuspendLayout();
            this.skyPanel_bar.SuspendLayout();
            this.skyGroupBox_Log.SuspendLayout();
            this.skyPanel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ctr_DefaultRB
            // 
            this.Ctr_DefaultRB.Location = new System.Drawing.Point(16, 22);
            this.Ctr_DefaultRB.Name = "Ctr_DefaultRB";
            this.Ctr_DefaultRB.Size = new System.Drawing.Size(120, 22);
            this.Ctr_DefaultRB.TabIndex = 0;
            this.Ctr_DefaultRB.Text = "默认路径";
            this.Ctr_DefaultRB.CheckedChanged += new System.EventHandler(this.Ctr_RB_CheckedChanged);
            // 
            // Ctr_SelfRB
            // 
            this.Ctr_SelfRB.Location = new System.Drawing.Point(150, 22);
            this.Ctr_SelfRB.Name = "Ctr_SelfRB";
            this.Ctr_SelfRB.Size = new System.Drawing.Size(120, 22);
            this.Ctr_SelfRB.TabIndex = 1;
            this.Ctr_SelfRB.Text = "自定义路径";
            this.Ctr_SelfRB.CheckedChanged += new System.EventHandler(this.Ctr_RB_CheckedChanged);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 54);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(70, 21);
            this.Label1.Text = "备份路径：";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Ctr_BackupDataBasePath
            // 
            this.Ctr_BackupDataBasePath.Location = new System.Drawing.Point(90, 54);
            this.Ctr_BackupDataBasePath.Name = "Ctr_BackupDataBasePath";
            this.Ctr_BackupDataBasePath.Size = new System.Drawing.Size(300, 21);
            this.Ctr_BackupDataBasePath.TabIndex = 2;
            // 
            // Btn_View
            // 
            this.Btn_View.Location = new System.Drawing.Point(396, 53);
            this.Btn_View.Name = "Btn_View";
            this.Btn_View.Size = new System.Drawing.Size(60, 23);
            this.Btn_View.TabIndex = 3;
            this.Btn_View.Text = "浏览...";
            this.Btn_View.Click += new System.EventHandler(this.Btn_View_Click);
            // 
            // skyGroupBox_Backup
            // 
            this.skyGroupBox_Backup.Controls.Add(this.Ctr_DefaultRB);
            this.skyGroupBox_Backup.Controls.Add(this.Ctr_SelfRB);
            this.skyGroupBox_Backup.Controls.Add(this.Label1);
            this.skyGroupBox_Backup.Controls.Add(this.Ctr_BackupDataBasePath);
            this.skyGroupBox_Backup.Controls.Add(this.Btn_View);
            this.skyGroupBox_Backup.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyGroupBox_Backup.Name = "skyGroupBox_Backup";
            this.skyGroupBox_Backup.Size = new System.Drawing.Size(470, 90);
            this.skyGroupBox_Backup.Text = "备份位置";
            // 
            // Label_backup
            // 
            this.Label_backup.Location = new System.Drawing.Point(8, 6);
            this.Label_backup.Name = "Label_backup";
            this.Label_backup.Size = new System.Drawing.Size(70, 21);
            this.Label_backup.Text = "备份进度：";
            this.Label_backup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyProgressBar_Backup
            // 
            this.skyProgressBar_Backup.Location = new System.Drawing.Point(82, 6);
            this.skyProgressBar_Backup.Name = "skyProgressBar_Backup";
            this.skyProgressBar_Backup.Size = new System.Drawing.Size(374, 21);
            // 
            // Label_Msg
            // 
            this.Label_Msg.Location = new System.Drawing.Point(8, 32);
            this.Label_Msg.Name = "Label_Msg";
            this.Label_Msg.Size = new System.Drawing.Size(448, 21);
            // 
            // skyPanel_bar
            // 
            this.skyPanel_bar.Controls.Add(this.Label_backup);
            this.skyPanel_bar.Controls.Add(this.skyProgressBar_Backup);
            this.skyPanel_bar.Controls.Add(this.Label_Msg);
            this.skyPanel_bar.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyPanel_bar.Name = "skyPanel_bar";
            this.skyPanel_bar.Size = new System.Drawing.Size(470, 58);
            // 
            // skyTextBox_log
            // 
            this.skyTextBox_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyTextBox_log.Multiline = true;
            this.skyTextBox_log.Name = "skyTextBox_log";
            this.skyTextBox_log.ReadOnly = true;
            this.skyTextBox_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // skyGroupBox_Log
            // 
            this.skyGroupBox_Log.Controls.Add(this.skyTextBox_log);
            this.skyGroupBox_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyGroupBox_Log.Name = "skyGroupBox_Log";
            this.skyGroupBox_Log.Text = "备份日志";
            // 
            // Btn_Backup
            // 
            this.Btn_Backup.Location = new System.Drawing.Point(206, 8);
            this.Btn_Backup.Name = "Btn_Backup";
            this.Btn_Backup.Size = new System.Drawing.Size(80, 26);
            this.Btn_Backup.TabIndex = 4;
            this.Btn_Backup.Text = "备份";
            this.Btn_Backup.Click += new System.EventHandler(this.Btn_Backup_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(292, 8);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.Btn_Cancel.TabIndex = 5;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Exit_Click);
            // 
            // Btn_Exit
            // 
            this.Btn_Exit.Location = new System.Drawing.Point(378, 8);
            this.Btn_Exit.Name = "Btn_Exit";
            this.Btn_Exit.Size = new System.Drawing.Size(80, 26);
            this.Btn_Exit.TabIndex = 6;
            this.Btn_Exit.Text = "退出";
            this.Btn_Exit.Click += new System.EventHandler(this.Btn_Exit_Click);
            // 
            // skyPanel_bottom
            // 
            this.skyPanel_bottom.Controls.Add(this.Btn_Backup);
            this.skyPanel_bottom.Controls.Add(this.Btn_Cancel);
            this.skyPanel_bottom.Controls.Add(this.Btn_Exit);
            this.skyPanel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skyPanel_bottom.Name = "skyPanel_bottom";
            this.skyPanel_bottom.Size = new System.Drawing.Size(470, 42);
            // 
            // frmBackup
            // 
            this.ClientSize = new System.Drawing.Size(470, 330);
            this.Controls.Add(this.skyGroupBox_Log);
            this.Controls.Add(this.skyPanel_bar);
            this.Controls.Add(this.skyGroupBox_Backup);
            this.Controls.Add(this.skyPanel_bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.frmBackup_Shown);
            this.skyGroupBox_Backup.ResumeLayout(false);
            this.skyPanel_bar.ResumeLayout(false);
            this.skyGroupBox_Log.ResumeLayout(false);
            this.skyGroupBox_Log.PerformLayout();
            this.skyPanel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 调用者要求备份(IsBackup)时,窗体一显示即备份到默认路径
        /// </summary>
        private void frmBackup_Shown(object sender, EventArgs e)
        {
            if (IsBackup && !isBackup)
            {
                Backup();
            }
        }

        /// <summary>
        /// 默认路径不可改;自定义路径可输入或浏览
        /// </summary>
        private void Ctr_RB_CheckedChanged(object sender, EventArgs e)
        {
            Ctr_BackupDataBasePath.ReadOnly = Ctr_DefaultRB.Checked;
            Btn_View.Enabled = Ctr_SelfRB.Checked;
            if (Ctr_DefaultRB.Checked)
            {
                Ctr_BackupDataBasePath.Text = Default_Bacup_Path;
            }
        }

        private void Btn_View_Click(object sender, EventArgs e)
        {
            Ctr_FolderBD.SelectedPath = Ctr_BackupDataBasePath.Text;
            if (Ctr_FolderBD.ShowDialog(this) == DialogResult.OK)
            {
                Ctr_BackupDataBasePath.Text = Ctr_FolderBD.SelectedPath;
            }
        }

        private void Btn_Backup_Click(object sender, EventArgs e)
        {
            Backup();
        }

        private void Btn_Exit_Click(object sender, EventArgs e)
        {
            DialogResult = isBackup ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// 把业务数据库与工作日志文件复制到备份路径(默认路径不存在时建立,自定义路径须已存在),显示进度并记下日志
        /// </summary>
        private void Backup()
        {
            string folder = Ctr_BackupDataBasePath.Text.Trim();
            if (Ctr_DefaultRB.Checked)
            {
                Directory.CreateDirectory(folder);
            }
            else if (folder.Length == 0 || !Directory.Exists(folder))
            {
                Label_Msg.Text = "备份路径不存在：" + folder;
                Ctr_BackupDataBasePath.Focus();
                return;
            }
            string stamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string dbFile = TaxRunning.Global.GetGlobalConnectionString();
            string logFolder = TaxRunning.Global.Log.LogFileDirectory;
            string[] logFiles = Directory.Exists(logFolder) ? Directory.GetFiles(logFolder, "*", SearchOption.AllDirectories) : new string[0];
            Label_Msg.Text = STR_BACKUP_RUNNING;
            skyProgressBar_Backup.Maximum = 1 + logFiles.Length;
            skyProgressBar_Backup.Value = 0;
            try
            {
                string dbTarget = Path.Combine(folder, Path.GetFileNameWithoutExtension(dbFile) + "_" + stamp + Path.GetExtension(dbFile));
                File.Copy(dbFile, dbTarget);
                WriteBackupLog(STR_BACKUP_LOG_REMARK, dbTarget);
                skyProgressBar_Backup.Value++;
                if (logFiles.Length > 0)
                {
                    string logTarget = Path.Combine(folder, "Log_" + stamp);
                    foreach (string logFile in logFiles)
                    {
                        string target = Path.Combine(logTarget, logFile.Substring(logFolder.Length).TrimStart(Path.DirectorySeparatorChar));
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        File.Copy(logFile, target);
                        skyProgressBar_Backup.Value++;
                        Application.DoEvents();
                    }
                    WriteBackupLog(STR_WORKING_LOG_REMARK, logTarget);
                }
            }
            catch (Exception ex)
            {
                Label_Msg.Text = ex.Message;
                TaxRunning.Global.Log.WriteLog(STR_BACKUP_FORM_TITLE, ex.Message);
                return;
            }
            HasBackup = isBackup = true;
            Label_Msg.Text = STR_BACKUP_SUCCESS;
        }

        private void WriteBackupLog(string remark, string target)
        {
            skyTextBox_log.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + remark + " 备份到 " + target + Environment.NewLine);
        }
    }
}
