using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.RunTime.Parameter;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.WorkingLog;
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
    }
}
