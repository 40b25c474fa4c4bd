using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sky.Framework.Factory;
using Sky.Tax.FilterSQL;
using Sky.Tax.ResourceManger;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Framework.Helper;
using Sky.Tax.CloudConnet.JavaSocket;
using Sky.Tax.CloudConnet.Models;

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
    }
}
