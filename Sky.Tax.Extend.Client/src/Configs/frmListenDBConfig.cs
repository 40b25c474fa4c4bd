/*
 * Collects the server type, address, port and user for a listener database, tests the connection,
 * can create a database named SkyListen there, and saves the settings under keys derived from
 * GlobalConnectionString_Listen. ConnectionString and Connection build an unopened SQL Server or
 * Oracle connection from the current field values. Execute opens one against "master" and
 * optionally runs a statement. A successful test sets _isConnSuccess, which both create and start
 * require, so a test must come first in each form session. Save writes the full SkyListen
 * connection string plus each field separately, and the load handler reads those fields back.
 */
using Sky.Framework;
using Sky.Framework.Helper;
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
        /// <summary>
        /// Key of the on/off flag, stored as "1" or "0".
        /// </summary>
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


        /// <summary>监听库的库名</summary>
        private const string LISTEN_DBNAME = "SkyListen";

        public frmListenDBConfig()
        {
            Key_isOpenListenDB = "isOpenListenDB";
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_DBType = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_IP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Port = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.btnTestDBConnect = new System.Windows.Forms.Button();
            this.btnCreateNewListenDB = new System.Windows.Forms.Button();
            this.btnStartListen = new System.Windows.Forms.Button();
            this.cb_IsOpenListenDB = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 40);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1 });
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.Text = "监听数据库设置";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 54);
            this.groupBox1.Text = "数据库类型";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label4, this.cb_DBType });
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "类型：";
            // 
            // cb_DBType
            // 
            this.cb_DBType.Location = new System.Drawing.Point(94, 20);
            this.cb_DBType.Name = "cb_DBType";
            this.cb_DBType.Size = new System.Drawing.Size(200, 20);
            this.cb_DBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DBType.Items.AddRange(new object[] { "MS SQL SERVER", "ORACLE (OCI)" });
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(12, 108);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(416, 110);
            this.groupBox4.Text = "连接";
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.tb_IP, this.label3, this.tb_Port, this.label8, this.tb_UserName });
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "服务器IP：";
            // 
            // tb_IP
            // 
            this.tb_IP.Location = new System.Drawing.Point(94, 20);
            this.tb_IP.Name = "tb_IP";
            this.tb_IP.Size = new System.Drawing.Size(200, 21);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "端口：";
            // 
            // tb_Port
            // 
            this.tb_Port.Location = new System.Drawing.Point(94, 47);
            this.tb_Port.Name = "tb_Port";
            this.tb_Port.Size = new System.Drawing.Size(80, 21);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 20);
            this.label8.Text = "用户名：";
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(94, 74);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(200, 21);
            // 
            // btnTestDBConnect
            // 
            this.btnTestDBConnect.Location = new System.Drawing.Point(12, 226);
            this.btnTestDBConnect.Name = "btnTestDBConnect";
            this.btnTestDBConnect.Size = new System.Drawing.Size(100, 25);
            this.btnTestDBConnect.Text = "测试连接";
            this.btnTestDBConnect.Click += new System.EventHandler(this.btnTestDBConnect_Click);
            // 
            // btnCreateNewListenDB
            // 
            this.btnCreateNewListenDB.Location = new System.Drawing.Point(118, 226);
            this.btnCreateNewListenDB.Name = "btnCreateNewListenDB";
            this.btnCreateNewListenDB.Size = new System.Drawing.Size(100, 25);
            this.btnCreateNewListenDB.Text = "创建监听库";
            this.btnCreateNewListenDB.Click += new System.EventHandler(this.btnCreateNewListenDB_Click);
            // 
            // btnStartListen
            // 
            this.btnStartListen.Location = new System.Drawing.Point(224, 226);
            this.btnStartListen.Name = "btnStartListen";
            this.btnStartListen.Size = new System.Drawing.Size(100, 25);
            this.btnStartListen.Text = "启用监听";
            this.btnStartListen.Click += new System.EventHandler(this.btnStartListen_Click);
            // 
            // cb_IsOpenListenDB
            // 
            this.cb_IsOpenListenDB.Location = new System.Drawing.Point(12, 260);
            this.cb_IsOpenListenDB.Name = "cb_IsOpenListenDB";
            this.cb_IsOpenListenDB.Size = new System.Drawing.Size(200, 22);
            this.cb_IsOpenListenDB.Text = "开启监听数据库";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(272, 292);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(353, 292);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmListenDBConfig
            // 
            this.ClientSize = new System.Drawing.Size(440, 330);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cb_IsOpenListenDB);
            this.Controls.Add(this.btnStartListen);
            this.Controls.Add(this.btnCreateNewListenDB);
            this.Controls.Add(this.btnTestDBConnect);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frmListenDBConfig";
            this.Text = "监听数据库设置";
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.Load += new System.EventHandler(this.frmListenDBConfig_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>读出已保存的监听库连接(类型、地址、端口、用户)与开启标志</summary>
        private void frmListenDBConfig_Load(object sender, System.EventArgs e)
        {
            // Index 1 is chosen only when the stored type equals
            // DatabaseType.OracleOCI.ToString(). A missing or different value selects index 0, SQL
            // Server. The index order must match the Items list and the DBType property.
            cb_DBType.SelectedIndex = AppSettings.GetConfigValue(LISTEN_DATAPATH + "_Type") == DatabaseType.OracleOCI.ToString() ? 1 : 0;
            // Defaults apply only when a key is missing (null); a stored empty string is kept.
            // Port 1433, the usual SQL Server port, is also the default when Oracle is saved
            // without a port.
            tb_IP.Text = AppSettings.GetConfigValue(LISTEN_DATAPATH + "_IP") ?? "127.0.0.1";
            tb_Port.Text = AppSettings.GetConfigValue(LISTEN_DATAPATH + "_Port") ?? "1433";
            tb_UserName.Text = AppSettings.GetConfigValue(LISTEN_DATAPATH + "_User") ?? "";
            // Checked only for the exact string "1".
            cb_IsOpenListenDB.Checked = AppSettings.GetConfigValue(Key_isOpenListenDB) == "1";
        }

        private DatabaseType DBType
        {
            // Index 1 means Oracle. Index 0 and -1 (nothing selected) both mean SQL Server.
            get { return cb_DBType.SelectedIndex == 1 ? DatabaseType.OracleOCI : DatabaseType.MSSqlServer; }
        }

        /// <summary>地址须为 IP;不合时提示并返回 false</summary>
        private bool CheckInput()
        {
            System.Net.IPAddress ip;
            // TryParse leaves ip null on failure, so the return follows the parse result. Host
            // names are refused, while IPv6 literals are accepted.
            if (!System.Net.IPAddress.TryParse(tb_IP.Text.Trim(), out ip))
                ShowMessage("服务器IP不正确");
            return ip != null;
        }

        /// <summary>按类型、地址、端口与用户得出连接串(database 为库名)</summary>
        private string ConnectionString(string database)
        {
            if (DBType == DatabaseType.OracleOCI)
                return string.Format("Data Source=//{0}:{1}/{2};User Id={3};", tb_IP.Text.Trim(), tb_Port.Text.Trim(), database, tb_UserName.Text.Trim());
            return string.Format("Data Source={0},{1};Initial Catalog={2};User ID={3};Connect Timeout=5;", tb_IP.Text.Trim(), tb_Port.Text.Trim(), database, tb_UserName.Text.Trim());
        }

        /// <summary>新的连接(未打开):SQL Server 由 MSSqlHelper 建立,Oracle 由 OracleClient 数据提供者建立</summary>
        private System.Data.Common.DbConnection Connection(string database)
        {
            if (DBType == DatabaseType.MSSqlServer)
                return new MSSqlHelper(ConnectionString(database)).CreateConnection();
            // The "System.Data.OracleClient" factory must be registered. GetFactory throws
            // otherwise, and because this runs inside Execute's try, that surfaces as an error
            // message.
            System.Data.Common.DbConnection conn = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OracleClient").CreateConnection();
            conn.ConnectionString = ConnectionString(database);
            return conn;
        }

        /// <summary>在服务器上执行一条语句(sql 为空时只打开连接);失败时 error 为原因</summary>
        private bool Execute(string sql, ref string error)
        {
            try
            {
                // Always connects to "master", so a test proves the server and login, not that the
                // listener database exists.
                using (System.Data.Common.DbConnection conn = Connection("master"))
                {
                    conn.Open();
                    // A null sql opens the connection only; this is how the connection test uses
                    // it.
                    if (sql != null)
                    {
                        System.Data.Common.DbCommand cmd = conn.CreateCommand();
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception from building, opening or running ends here, and only its message
                // is passed back.
                error = ex.Message;
                return false;
            }
        }

        private void btnTestDBConnect_Click(object sender, System.EventArgs e)
        {
            if (!CheckInput())
                return;
            string error = "";
            // The flag tracks the latest test, so a failed test after a good one blocks create and
            // start again. Editing the fields after a good test does not clear it.
            _isConnSuccess = Execute(null, ref error);
            ShowMessage(_isConnSuccess ? "数据库连接成功" : "数据库连接失败：" + error);
        }

        /// <summary>连接测试成功后在服务器上建立监听库</summary>
        private void btnCreateNewListenDB_Click(object sender, System.EventArgs e)
        {
            if (!_isConnSuccess)
            {
                ShowMessage("请先测试数据库连接");
                return;
            }
            string error = "";
            // The CREATE runs while connected to master, using the constant name. Any server error
            // comes back as its message.
            ShowMessage(Execute("create database " + LISTEN_DBNAME, ref error) ? "监听数据库已创建" : "创建监听数据库失败：" + error);
        }

        /// <summary>连接测试成功后开启监听并保存</summary>
        private void btnStartListen_Click(object sender, System.EventArgs e)
        {
            if (!_isConnSuccess)
            {
                ShowMessage("请先测试数据库连接");
                return;
            }
            // Forces the checkbox on before saving, so Save stores "1" together with the current
            // connection fields.
            cb_IsOpenListenDB.Checked = true;
            Save();
            ShowMessage("已开启监听数据库");
        }

        private void Save()
        {
            AppSettings settings = RunningBase.Global.AppSettings;
            // The stored string targets SkyListen, not master, and is rebuilt from the fields at
            // save time.
            settings.SetValue(LISTEN_DATAPATH, ConnectionString(LISTEN_DBNAME));
            settings.SetValue(LISTEN_DATAPATH + "_Type", DBType.ToString());
            settings.SetValue(LISTEN_DATAPATH + "_IP", tb_IP.Text.Trim());
            settings.SetValue(LISTEN_DATAPATH + "_Port", tb_Port.Text.Trim());
            settings.SetValue(LISTEN_DATAPATH + "_User", tb_UserName.Text.Trim());
            settings.SetValue(Key_isOpenListenDB, cb_IsOpenListenDB.Checked ? "1" : "0");
        }

        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            // OK needs only a valid IP, not a successful test. The flag is saved as the checkbox
            // shows.
            if (!CheckInput())
                return;
            Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs once, before the first instance is created or the license field is initialised.
        /// </summary>
        static frmListenDBConfig()
        {
            ElberexCopyRight.Startup();
        }
    }
}
