/*
 * Shows a borderless splash form that connects the system and business SQLite databases once it is
 * on screen, checks the business database, loads table, menu and icon data, may run an external
 * updater, and then closes itself. The constructor only prepares a worker thread. The Shown event
 * starts that thread, which at once hands the work back to the UI thread through BeginInvoke, so
 * every Start step runs on the form's own thread and repaints the hint label by hand. The argument
 * count picks one of two Start overloads, which differ in where the business database path comes
 * from. Start closes the form in its finally block whatever happens, and NeedQuitApplication
 * records whether a failed check asked the application to stop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Framework.Helper;
using Sky.Tax.Resource;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Framework;
using System.Diagnostics;
using System.IO;

namespace Sky.Startup_Single {
    internal class frmSplash : TaxModelForm {
        /// <summary>
        /// Created in the constructor but not started until the form is shown, so the work never
        /// begins before the splash is visible.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Startup arguments; their count chooses the Start overload.
        /// </summary>
        private object[] _args;
        /// <summary>
        /// Set only when the business database has the wrong product id or too low a version. It
        /// stays false for every other failure.
        /// </summary>
        private bool needQuitApplication;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblVersion;

        /// <summary>
        /// Read-only from outside. Only Start sets it, before it throws.
        /// </summary>
        internal bool NeedQuitApplication {
            get { return needQuitApplication; }
            private set { needQuitApplication = value; }
        }

        /// <summary>
        /// InitializeComponent must run first, because it creates lblHint, which RefeshMsg writes
        /// to later.
        /// </summary>
        internal frmSplash(object[] args) {
            InitializeComponent();

            _args = args;

            this.Shown += new EventHandler(frmSplash_Shown);
            // The thread body only posts a delegate back to this form, so the thread ends almost
            // at once and does no database work itself.
            thread = new Thread(InitialSystemDataDoWork);
            this.BackgroundImage = ImageManager.ImgSplash;
        }

        /// <summary>
        /// Update paints the form and its background image before the work starts, because the work
        /// then holds the UI thread until Start closes the form.
        /// </summary>
        private void frmSplash_Shown(object sender, EventArgs e) {
            this.Update();
            thread.Start();
        }

        /// <summary>
        /// Wired up in InitializeComponent but does nothing.
        /// </summary>
        private void frmSplash_Load(object sender, EventArgs e) {

        }

        private delegate void InitialSystemData();
        /// <summary>
        /// Runs on the worker thread. BeginInvoke queues InitialSystemDataInvoke onto the UI thread
        /// and returns without waiting.
        /// </summary>
        private void InitialSystemDataDoWork() {
            this.BeginInvoke(new InitialSystemData(InitialSystemDataInvoke));
        }

        /// <summary>
        /// Runs on the UI thread. The short sleep lets the freshly shown splash stay visible before
        /// the blocking work begins.
        /// </summary>
        private void InitialSystemDataInvoke() {
            Thread.Sleep(200);
            // Three or more arguments are the system database path, the business database path and
            // its password. Otherwise only the first argument is read, as the business password.
            // An empty array throws here.
            // Mono keeps an exception thrown in a BeginInvoke callback for EndInvoke instead of
            // raising Application.ThreadException, so it is handed on here as .NET would.
            try {
            if (_args.Length >= 3) {
                //没进入首页，加载数据之前，需要两个数据库的连接
                Start(_args[0].ToString(),_args[1].ToString(),_args[2].ToString());
            } else {

                //解析数据库连接
                Start(_args[0].ToString());
            }
            } catch (Exception ex) {
                Application.OnThreadException(ex);
            }
        }


        /// <summary>
        /// Single-argument path: the system database is SysPerm.db in the startup directory and pwd
        /// opens the business database. The business path comes from the global connection string,
        /// or failing that from the app config value.
        /// </summary>
        private void Start(string pwd) {
            this.RefeshMsg(" 正在连接数据库,请您稍候...");
            try {
                //程序运行目录， 双击安装目录下的快捷方式运行程序
                SqliteHelper sysPermDb = new SqliteHelper(System.IO.Path.Combine(Application.StartupPath, "SysPerm.db"));
                // TestingConnection fills errMsg through ref, and its text goes into the thrown
                // message.
                string errMsg = "";
                if (!sysPermDb.TestingConnection(ref errMsg)) {
                    throw new MyException("系统数据库连接失败：\r\n" + errMsg);
                }
                try {
                    SysDBHelper.SetDbHelper(sysPermDb);
                    // Runs only after SetDbHelper, because initialisation reads from the system
                    // database just registered. A MyException from it is rethrown with a step
                    // prefix, while other exception types pass through unchanged.
                    TaxRunning.Initial(0, ImageManager.FORM_ICON, VersionType.和畅证券版系统);
                } catch (MyException mEx) {
                    throw new MyException("初始化版本信息。\r\n" + mEx.Message);
                }
                string dbBizPath = TaxRunning.Global.GetGlobalConnectionString();
                if (string.IsNullOrEmpty(dbBizPath) || (!File.Exists(dbBizPath))) {
                    // Fallback used when the global connection string is empty or names a missing
                    // file.
                    dbBizPath = AppSettings.GetConfigValue(AppSettings.TEXT_GLOBAL_CONNECTION_STRING);
                }
                if (string.IsNullOrEmpty(dbBizPath) || (!File.Exists(dbBizPath))) {
                    throw new MyException("数据库路径配置无效，系统退出。", ExceptionType.OPERATION);
                }
                SqliteHelper sqliteBizHelper = new SqliteHelper(dbBizPath);
                errMsg = "";
                // The password is set before the connection test, so a wrong password shows up as
                // a failed test.
                sqliteBizHelper.SetPassword(pwd);
                if (!sqliteBizHelper.TestingConnection(ref errMsg)) {
                    throw new MyException(string.Format("数据库无效:{0}，系统退出。",errMsg));
                }
                int bizProductId = sqliteBizHelper.GetProductId();
                // Both bit masks must be fully present in the stored product id. For example, with
                // AppVersionType 4 and FOR_CORPORATION 1, an id of 5 passes, while 4 or 1 fails
                // and asks the application to quit.
                if ((bizProductId & (int)TaxRunning.Global.AppVersionType) != (int)TaxRunning.Global.AppVersionType
                    || ((bizProductId & TaxRunning.Global.SoftConfigs.FOR_CORPORATION) != TaxRunning.Global.SoftConfigs.FOR_CORPORATION)) {
                    this.NeedQuitApplication = true;
                    throw new MyException("对应的业务数据库不正确!");
                }
                sqliteBizHelper.CommandTimeout = TaxRunning.Global.AppSettings.CommandTimeout;
                // The helper is registered globally only after it has passed every check. Table
                // and menu loading below rely on it.
                TaxRunning.Global.SetBizSqlHelper(sqliteBizHelper);
                this.RefeshMsg(" 正在系加载统信息,请您稍候...");
                try {
                    List<TablesRemark> tableRemarkList = TablesRemark.TableCache;
                    // An empty table cache only shows a notice; startup goes on.
                    if (tableRemarkList.Count == 0) {
                        MyMessageBox.ShowInformation("数据表表个数未0,请核实。");
                    }
                } catch (Exception ex) {
                    throw new MyException("加载表信息集合。\r\n" + ex.Message);
                }

                this.RefeshMsg(" 正在加载菜单信息,请您稍候...");
                try {
                    ImageManager.LoadPermIcons(TaxPerm.GetIconList());
                    TaxRunning.Global.SetPermIcon(ImageManager.PermIcons);
                    TaxRunning.Global.WaitingImage = ImageManager.ImgWaiting;
                } catch (Exception ex) {
                    throw new MyException("加载菜单信息。\r\n" + ex.Message);
                }

                if (TaxRunning.Global.IsShowLicenseInfo) {
                    License license = TaxRunning.GetLicenseByName(TaxRunning.Global.PATH_LICENSE_FILE);
                    if (license != null) {
                        // Only whole dates are subtracted, so the time of day is ignored. If the
                        // licence ends on the 20th and today is the 10th, Days is 10 and the
                        // warning shows. Zero or negative days, or more than 15, show nothing.
                        TimeSpan t = license.EndTime.Date - DateTime.Now.Date;
                        if (t.Days <= 15 && t.Days > 0) {
                            System.Windows.Forms.MessageBox.Show("注册证书还有" + t.Days.ToString() + "天到期。");
                        }
                    }
                }

                //检查升级
                StringBuilder sb = new StringBuilder();
                // Each value is wrapped in quotes and followed by a space, so a path with spaces
                // stays one argument. The updater reads these twelve arguments by position, so the
                // order of the appends below matters.
                string formatString = "\"{0}\" ";
                string updateAppName = Path.Combine(Application.StartupPath, "Sky.UpdateService.exe");

                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs.URL_WebService);
                sb.AppendFormat(formatString, Process.GetCurrentProcess().Id.ToString());
                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs.VersionAreaNO);
                sb.AppendFormat(formatString, ((int)TaxRunning.Global.VERSION_FLAG).ToString());
                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs.VersionNO);
                sb.AppendFormat(formatString, "sqlite");
                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs["DB_VERSION"].ItemValue);
                sb.AppendFormat(formatString, dbBizPath);
                // The business database password goes to the updater as a plain command-line
                // argument.
                sb.AppendFormat(formatString, pwd);
                sb.AppendFormat(formatString, "SKYDB_UPGRADE*.xml");
                sb.AppendFormat(formatString, "0");
                //仅升级最新版本
                sb.AppendFormat(formatString, "1");
                // If the updater executable is missing, the update step is skipped silently.
                if (File.Exists(updateAppName)) {
                    Process process = new Process();
                    process.StartInfo = new ProcessStartInfo(updateAppName, sb.ToString());
                    process.Start();
                    this.RefeshMsg(" 正在检测更新,请您稍候...");
                    // Blocks the UI thread until the updater exits. The hint is refreshed just
                    // before, so it stays on screen while waiting.
                    process.WaitForExit();
                    process.Close();
                }

                // Here the web service info is read after the update and before the product id is
                // compared. The three-argument overload reads it last.
                TaxRunning.Global.ReadWebServiceInfo();
                int newProductId = (int)TaxRunning.Global.VERSION_FLAG;
                // Rewrites the stored product id whenever it differs from the running version
                // flag. This happens after the updater has run.
                if (bizProductId != newProductId) {
                    sqliteBizHelper.UpdateProductId(newProductId);
                }
                // Compares versions with the DBVersion less-than operator. A database still older
                // after the update stops startup and asks the application to quit.
                if (new DBVersion(sqliteBizHelper.GetDBVersion()) < new DBVersion(TaxRunning.Global.SoftConfigs.DB_Version)) {
                    this.NeedQuitApplication = true;
                    throw new MyException("业务数据库版本过低，请升级！");
                }
            } finally {
                // The form is closed on success and on every exception. Any exception still
                // propagates after the close.
                this.Close();
            }
        }
        /// <summary>
        /// Three-argument path: both database paths and the password come from the caller. There is
        /// no config fallback, so an empty or missing business path fails at once.
        /// </summary>
        private void Start(string dbPermPath, string dbBizPath,string dbBizPwd) {
            this.RefeshMsg(" 正在连接数据库,请您稍候...");
            try {
                SqliteHelper sysPermDb = new SqliteHelper(dbPermPath);
                string errMsg = "";
                if (!sysPermDb.TestingConnection(ref errMsg)) {
                    throw new MyException("系统数据库连接失败：\r\n" + errMsg);
                }
                try {
                    SysDBHelper.SetDbHelper(sysPermDb);
                    TaxRunning.Initial(0, ImageManager.FORM_ICON, VersionType.和畅证券版系统);
                } catch (MyException mEx) {
                    throw new MyException("初始化版本信息。\r\n" + mEx.Message);
                }
                if (string.IsNullOrEmpty(dbBizPath) || (!File.Exists(dbBizPath))) {
                    throw new MyException("数据库路径配置无效，系统退出。", ExceptionType.OPERATION);
                }
                SqliteHelper sqliteBizHelper = new SqliteHelper(dbBizPath);
                errMsg = "";
                sqliteBizHelper.SetPassword(dbBizPwd);
                if (!sqliteBizHelper.TestingConnection(ref errMsg)) {
                    throw new MyException(string.Format("数据库无效:{0}，系统退出。",errMsg));
                }
                int bizProductId = sqliteBizHelper.GetProductId();
                if ((bizProductId & (int)TaxRunning.Global.AppVersionType) != (int)TaxRunning.Global.AppVersionType
                    || ((bizProductId & TaxRunning.Global.SoftConfigs.FOR_CORPORATION) != TaxRunning.Global.SoftConfigs.FOR_CORPORATION)) {
                    this.NeedQuitApplication = true;
                    throw new MyException("对应的业务数据库不正确!");
                }
                // The given path is stored both in the app settings value and in the global
                // connection string, before the helper is registered.
                TaxRunning.Global.AppSettings.SetValue(AppSettings.TEXT_GLOBAL_CONNECTION_STRING, dbBizPath);
                TaxRunning.Global.SetGlobalConnectionString(dbBizPath);
                sqliteBizHelper.CommandTimeout = TaxRunning.Global.AppSettings.CommandTimeout;
                TaxRunning.Global.SetBizSqlHelper(sqliteBizHelper);
                this.RefeshMsg(" 正在系加载统信息,请您稍候...");
                try {
                    List<TablesRemark> tableRemarkList = TablesRemark.TableCache;
                    if (tableRemarkList.Count == 0) {
                        MyMessageBox.ShowInformation("数据表表个数未0,请核实。");
                    }
                } catch (Exception ex) {
                    throw new MyException("加载表信息集合。\r\n" + ex.Message);
                }
                this.RefeshMsg(" 正在加载菜单信息,请您稍候...");
                try {
                    ImageManager.LoadPermIcons(TaxPerm.GetIconList());
                    TaxRunning.Global.SetPermIcon(ImageManager.PermIcons);
                    TaxRunning.Global.WaitingImage = ImageManager.ImgWaiting;
                } catch (Exception ex) {
                    throw new MyException("加载菜单信息。\r\n" + ex.Message);
                }
                if (TaxRunning.Global.IsShowLicenseInfo) {
                    License license = TaxRunning.GetLicenseByName(TaxRunning.Global.PATH_LICENSE_FILE);
                    if (license != null) {
                        TimeSpan t = license.EndTime.Date - DateTime.Now.Date;
                        if (t.Days <= 15 && t.Days > 0) {
                            System.Windows.Forms.MessageBox.Show("注册证书还有" + t.Days.ToString() + "天到期。");
                        }
                    }
                }

                //检查升级
                StringBuilder sb = new StringBuilder();
                string formatString = "\"{0}\" ";
                string updateAppName = Path.Combine(Application.StartupPath, "Sky.UpdateService.exe");

                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs.URL_WebService);
                sb.AppendFormat(formatString, Process.GetCurrentProcess().Id.ToString());
                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs.VersionAreaNO);
                sb.AppendFormat(formatString, ((int)TaxRunning.Global.VERSION_FLAG).ToString());
                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs.VersionNO);
                sb.AppendFormat(formatString, "sqlite");
                sb.AppendFormat(formatString, TaxRunning.Global.SoftConfigs["DB_VERSION"].ItemValue);
                sb.AppendFormat(formatString, dbBizPath);
                sb.AppendFormat(formatString, dbBizPwd);
                sb.AppendFormat(formatString, "SKYDB_UPGRADE*.xml");
                sb.AppendFormat(formatString, "0");
                //仅升级最新版本
                sb.AppendFormat(formatString, "1");
                if (File.Exists(updateAppName)) {
                    Process process = new Process();
                    process.StartInfo = new ProcessStartInfo(updateAppName, sb.ToString());
                    process.Start();
                    this.RefeshMsg(" 正在检测更新,请您稍候...");
                    process.WaitForExit();
                    process.Close();
                }
                int newProductId = (int)TaxRunning.Global.VERSION_FLAG;
                if (bizProductId != newProductId) {
                    sqliteBizHelper.UpdateProductId(newProductId);
                }
                if (new DBVersion(sqliteBizHelper.GetDBVersion()) < new DBVersion(TaxRunning.Global.SoftConfigs.DB_Version)) {
                    this.NeedQuitApplication = true;
                    throw new MyException("业务数据库版本过低，请升级！");
                }
                // Runs only if the version check passed. In the single-argument overload it runs
                // before the product id update.
                TaxRunning.Global.ReadWebServiceInfo();
            } finally {
                this.Close();
            }
        }

        /// <summary>
        /// The work runs on the UI thread and blocks the message loop, so Refresh repaints the
        /// label immediately instead of waiting for a paint message.
        /// </summary>
        private void RefeshMsg(string msg) {
            lblHint.Text = msg;
            lblHint.Refresh();
        }

        /// <summary>
        /// Disposes designer components when they exist, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless 500 by 300 form centred on screen, with a hint label that
        /// RefeshMsg rewrites and a fixed footer label.
        /// </summary>
        private void InitializeComponent() {
            this.lblHint = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHint
            // 
            this.lblHint.BackColor = System.Drawing.Color.Transparent;
            this.lblHint.Font = new System.Drawing.Font("宋体", 11F);
            this.lblHint.ForeColor = System.Drawing.Color.White;
            this.lblHint.Location = new System.Drawing.Point(122, 231);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(254, 15);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "系统数据加载中，请您稍候";
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("宋体", 11F);
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(100, 276);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(301, 15);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "版权所有 (C) 2010 Example Corp.";
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplash";
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.ResumeLayout(false);
        }
    }
}
