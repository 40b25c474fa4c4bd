using Sky.Framework;
using Sky.Tax.Factory;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Form for editing the system paths and database settings held in one shared data row.
    /// </summary>
    public class FrmSysConfig : Sky.Framework.UI.MyModelForm
    {
        #region 常量

        #endregion

        #region 变量

        private DataRow drCommon;
        private Button btn_OK;
        private Button btn_Cancel;
        private Panel panel1;
        private Label label1;
        private GroupBox groupBox4;
        private TextBox txtTJSJK;
        private Label label2;
        private TextBox txtJCSJK;
        private Label label3;
        private TextBox txtBAK;
        private Label label8;
        private TextBox txtLOG;
        private Label label9;
        private TextBox txtDATA;
        private Label label10;
        private TextBox txtSWJG;
        private Label label11;
        private TextBox txtNSRXX;
        private Label label12;
        private TextBox txtFP0LOG;
        private Label label13;
        private TextBox txtFP0BAK;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label14;
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Configuration keys for connection strings, not paths. The same values appear in
        /// frmListenDBConfig, so both forms must change together.
        /// </summary>
        private const string SC_DATAPATH = "GlobalConnectionString_21";
        private const string WM_DATAPATH = "GlobalConnectionString_25";
        /// <summary>
        /// Database file name, compared as written, without a directory.
        /// </summary>
        private const string TAXDBNAME = "taxmaster.db";
        #endregion

        /// <summary>
        /// Runs once, before the first instance is created or any const-free static member is used.
        /// </summary>
        static FrmSysConfig()
        {
            ElberexCopyRight.Startup();
        }
    }
}
