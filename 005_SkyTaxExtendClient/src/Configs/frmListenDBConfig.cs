using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Configures the listener database: type, IP, port and user, with connection test, create and
    /// start actions.
    /// </summary>
    public class frmListenDBConfig : Sky.Framework.UI.MyModelForm
    {
        #region 常量

        private const string SC_DATAPATH = "GlobalConnectionString_21";
        private const string WM_DATAPATH = "GlobalConnectionString_25";
        /// <summary>
        /// Configuration key for the listener connection string. The two keys above match
        /// FrmSysConfig.
        /// </summary>
        private const string LISTEN_DATAPATH = "GlobalConnectionString_Listen";
        private readonly string Key_isOpenListenDB;
        #endregion
        /// <summary>
        /// Set after a connection test. Other actions may depend on it, so keep it in step with the
        /// test result.
        /// </summary>
        private bool _isConnSuccess;
        private Sky.Tax.RunTime.License license = new Sky.Tax.RunTime.License();


        #region 变量

        private Button btn_OK;
        private Button btn_Cancel;
        private Panel panel1;
        private Label label1;
        private GroupBox groupBox4;
        private TextBox tb_Port;
        private Label label2;
        private TextBox tb_IP;
        private Label label3;
        private TextBox tb_UserName;
        private Label label8;
        private GroupBox groupBox1;
        private ComboBox cb_DBType;
        private Button btnTestDBConnect;
        private Button btnCreateNewListenDB;
        private Button btnStartListen;
        private Label label4;
        private CheckBox cb_IsOpenListenDB;
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Runs once, before the first instance is created or the license field is initialised.
        /// </summary>
        static frmListenDBConfig()
        {
            ElberexCopyRight.Startup();
        }
    }
}
