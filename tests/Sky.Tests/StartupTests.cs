/*
 * Runs the client's real start-up against fresh copies of the databases its build produces.
 * BuiltDbs finds the solution root and copies the built SysPerm.db and TaxMaster.db into a new
 * temporary folder, optionally altering the business copy. RunSplash shows the splash alone, pumps
 * messages until it disposes itself and returns the exception it sent to
 * Application.ThreadException. RunMain invokes the private Main and uses a WinForms timer on the
 * same thread to hand each newly shown top-level form to a driver delegate. Field, Call and Hint
 * reach private fields and handlers by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Startup_Single;
using Sky.Tax.Client;
using Sky.Tax.Client.SysConfigs;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Sky.Tests
{
    /// <summary>The client's start: splash, login, filing period and main window, on copies of the built databases.</summary>
    public class StartupTests
    {
        /// <summary>Copies of SysPerm.db and TaxMaster.db as 017's build makes them; the business copy changed by sql.</summary>
        static string[] BuiltDbs(string bizSql = null)
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Sky.slnx"))) d = d.Parent;
            string built = Path.Combine(d.FullName, "Sky.Startup_Single", "bin", "Debug");
            // A GUID-named folder gives each call its own copies, so one test's changes never
            // reach the build output or another test.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string sys = Path.Combine(dir, "SysPerm.db"), biz = Path.Combine(dir, "TaxMaster.db");
            File.Copy(Path.Combine(built, "SysPerm.db"), sys);
            File.Copy(Path.Combine(built, "TaxMaster.db"), biz);
            if (bizSql != null) new SqliteHelper(biz).ExecuteNonQuery(bizSql);
            return new[] { sys, biz };
        }

        /// <summary>Shows the real splash, pumps until it closes; returns what it handed to ThreadException.</summary>
        static Exception RunSplash(object[] args, out bool needQuit)
        {
            Exception error = null;
            // The handler keeps only the latest exception. Removing it in finally stops later
            // tests from feeding it.
            ThreadExceptionEventHandler keep = (s, e) => error = e.Exception;
            Application.ThreadException += keep;
            try
            {
                frmSplash splash = new frmSplash(args);
                splash.Show();
                Stopwatch watch = Stopwatch.StartNew();
                // Pumps the message loop in 10 ms steps for up to 30 seconds so the splash's own
                // work can run and close it. The assert fails the test if it never closes.
                while (!splash.IsDisposed && watch.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(splash.IsDisposed, "the splash closes itself");
                needQuit = splash.NeedQuitApplication;
                return error;
            }
            finally
            {
                Application.ThreadException -= keep;
            }
        }

        static T Field<T>(object form, string name)
        {
            // Searches the private fields declared on each class from the form's type up to
            // object, so fields of a base form are found too. A name found nowhere throws
            // MissingFieldException.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        static void Call(object form, string handler)
        {
            // Invokes a private handler by name with the form as sender and EventArgs.Empty. A
            // handler with other parameters would make Invoke throw.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static string Hint(Form form)
        {
            return Field<Label>(form, "_hintLabel").Text;
        }

        /// <summary>
        /// Runs the client's Main; each time a form of the start is showing, hands it to drive once on the UI thread.
        /// </summary>
        static void RunMain(string[] args, Action<Form> drive)
        {
            Type program = typeof(frmSplash).Assembly.GetType("Sky.Startup_Single.Program");
            Exception failure = null;
            // Forms already open from earlier tests go into done up front, so the driver never
            // sees them.
            var done = new System.Collections.Generic.HashSet<Form>(Application.OpenForms.Cast<Form>()); // left open by other tests
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            Stopwatch watch = Stopwatch.StartNew();
            // The WinForms timer ticks on the UI thread inside Main's message loops, modal ones
            // included, so drive runs while each dialog waits for input.
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // done.Add returns false for a form already handled, so each form is driven
                    // once. Hidden, non-top-level and splash forms are skipped.
                    if (!form.Visible || !form.TopLevel || !done.Add(form) || form is frmSplash) continue;
                    // Only the first failure is kept; later ones are dropped.
                    try { drive(form); }
                    catch (Exception ex) { failure = failure ?? ex; }
                }
                // After 60 seconds with no failure a timeout is recorded. Any failure closes every
                // open form so that Main can return.
                if (failure == null && watch.Elapsed > TimeSpan.FromSeconds(60)) failure = new TimeoutException("the start did not end");
                if (failure != null)
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray()) open.Close();
            };
            timer.Start();
            try
            {
                // Main is private and static and takes the argument array as its one parameter.
                program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
            }
            finally
            {
                timer.Dispose();
                // A delegate created from the static ShowError compares equal to any other
                // delegate for that method. Removing it here takes a ShowError subscription off
                // ThreadException, so it does not outlive this run.
                Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                    program.GetMethod("ShowError", BindingFlags.Static | BindingFlags.NonPublic));
            }
            // The driver's failure is rethrown after Main returns, wrapped so that it stays
            // available as InnerException.
            if (failure != null) throw new Exception("driving the start failed", failure);
        }

        [Fact]
        public void Start_FromMainThroughLoginAndFilingPeriod_ToMainWindowWithMenusAndHomePage()
        {
            string[] db = BuiltDbs();
            // The disabled frmCurrentIssue permission is checked later as a disabled menu item and
            // a missing home-page hint. The filing-period dialog still appears during the start.
            new SqliteHelper(db[0]).ExecuteNonQuery("update sysperm set enabled = 0 where permid = 'frmCurrentIssue'");
            bool sawMain = false;
            // The arguments are the SysPerm path, the TaxMaster path and an empty third value.
            RunMain(new[] { db[0], db[1], "" }, form =>
            {
                if (form is frmLogin) DriveLogin((frmLogin)form, db);
                else if (form is frmCurrentIssue) DriveFilingPeriod((frmCurrentIssue)form, db);
                else if (form is frmMain) { CheckMainWindow((frmMain)form); sawMain = true; form.Close(); }
                else throw new Exception("unexpected window: " + form.Text);
            });
            Assert.True(sawMain, "the main window opened");
        }

        static void DriveLogin(frmLogin login, string[] db)
        {
            // By the time login shows, the business path from the arguments is in both the running
            // globals and the app settings.
            Assert.Equal(db[1], TaxRunning.Global.GetGlobalConnectionString());
            Assert.Equal(db[1], Sky.Framework.AppSettings.GetConfigValue(Sky.Framework.AppSettings.TEXT_GLOBAL_CONNECTION_STRING));
            Field<TextBox>(login, "txtName").Text = "nobody";
            Call(login, "btnOK_Click");
            Assert.Equal("用户名不存在，请重新输入。", Hint(login));
            Field<TextBox>(login, "txtName").Text = "admin";
            Field<TextBox>(login, "txtPwd").Text = "wrong";
            Call(login, "btnOK_Click");
            Assert.Equal("密码错误，请重新输入。", Hint(login));
            // Failed attempts leave DialogResult unset, so the login stays open. The right
            // password sets it to OK.
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Field<TextBox>(login, "txtPwd").Text = "admin";
            Call(login, "btnOK_Click");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal(DialogResult.Cancel, Field<Button>(login, "btnCancel").DialogResult);
            Assert.Equal("系统管理员", TaxRunning.Global.UserNameCHS);
        }

        static void DriveFilingPeriod(frmCurrentIssue issue, string[] db)
        {
            ComboBox hgqydm = Field<ComboBox>(issue, "skyComboBox_HGQYDM");
            TextBox sbny = Field<TextBox>(issue, "txt_CURRENT_SBNY");
            Assert.Equal("0000000001", hgqydm.Text);
            Assert.Equal("202501", sbny.Text);
            // A value whose month is 13 is refused. The next month is accepted and written both to
            // the running user setting and to usr_config for admin.
            sbny.Text = "202513";
            Call(issue, "btnOK_Click");
            Assert.Equal("申报年月应为六位年月，如 202501。", Hint(issue));
            sbny.Text = "202502";
            Call(issue, "btnOK_Click");
            Assert.Equal(DialogResult.OK, issue.DialogResult);
            Assert.Equal("202502", TaxRunning.Global.UserSetting.SBNY);
            Assert.Equal("202502", new SqliteHelper(db[0]).ExecuteScalarString("select sbny from usr_config where userid = 'admin'"));
        }

        static void CheckMainWindow(frmMain main)
        {
            Assert.Same(main, TaxRunning.Global.MainForm);
            MenuStrip menu = main.MainMenuStrip;
            ToolStripMenuItem[] tops = menu.Items.Cast<ToolStripMenuItem>().ToArray();
            Assert.Equal("首页", tops[0].Text);
            // The disabled permission shows as a disabled item under 系统维护, and every Normal
            // top-level menu must have children.
            Assert.False(tops.Single(i => i.Text == "系统维护").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "当前所属期").Enabled);
            Assert.All(tops.Where(i => ((Sky.Framework.ISysPerm)i.Tag).MenuType == Sky.Framework.MenuType.Normal), i => Assert.True(i.HasDropDownItems));
            DockPanel dock = Field<DockPanel>(main, "dockPanel");
            frmStart start = dock.Documents.OfType<frmStart>().Single();
            Assert.Equal("202502", start.Current_SBNY);
            ListViewItem[] hints = Field<ListView>(start, "skyListView_Hint").Items.Cast<ListViewItem>().ToArray();
            Assert.Contains(hints, i => i.Text == "变更报告单");
            Assert.DoesNotContain(hints, i => i.Text == "当前所属期");
            ((ToolStripMenuItem)menu.Items[0]).PerformClick();
            Assert.Single(dock.Documents);
        }

        /// <summary>
        /// Each case damages the business database differently: it is deleted, its productid is
        /// changed, or its dbv is lowered. The splash reports each through ThreadException, and
        /// only the deleted case ends without NeedQuitApplication set.
        /// </summary>
        [Theory]
        [InlineData(null, false, "数据库路径配置无效，系统退出。")]
        [InlineData("update dbversion set productid = 4", true, "对应的业务数据库不正确!")]
        [InlineData("update dbversion set dbv = '0.9'", true, "业务数据库版本过低，请升级！")]
        public void Splash_RefusesABusinessDatabase_WithTheCodesMessage(string bizSql, bool quits, string message)
        {
            string[] db = BuiltDbs(bizSql);
            if (bizSql == null) File.Delete(db[1]);
            bool needQuit;
            Exception error = RunSplash(new object[] { db[0], db[1], "" }, out needQuit);
            Assert.Equal(message, error.Message);
            Assert.Equal(quits, needQuit);
        }
    }
}
