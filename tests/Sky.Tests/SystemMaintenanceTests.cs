/*
 * Exercises the system-maintenance screens against built databases seeded from an area's SQL
 * scripts. Start prepares the databases and running globals. Open builds a screen from its sysperm
 * row by class name, and the tests set controls, click buttons and read labels, grids and the
 * database back. AnswerDialogs and KeepConfig are disposable guards. The first clicks through
 * modal dialogs on a timer while a blocking click runs, and the second restores the host's config
 * file after settings are saved. Find, Click and NewDb come from DataViewTests through the static
 * using.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Tax.Client.SysConfigs;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Xunit;
using static Sky.Tests.DataViewTests;

namespace Sky.Tests
{
    /// <summary>System maintenance (系统维护): configuration, backup, operation log, initialisation, code tables, merchandise codes, SQL console, online help.</summary>
    public class SystemMaintenanceTests
    {
        /// <summary>The databases as the client's build makes them with an area's own rows (Sky.Tax.Client/db/&lt;area&gt;.SysPerm.sql, and its .TaxMaster.sql where there is one), and the running environment as the splash and login leave it.</summary>
        internal static SqliteHelper Start(string area = "SysConfigs")
        {
            // DataViewTests.Start builds the base databases. The area's SysPerm script then runs
            // through SysDBHelper, and its TaxMaster script, where one exists, runs into the
            // business database.
            SqliteHelper biz = DataViewTests.Start();
            SysDBHelper.DbHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(DataViewTests.Root, "Sky.Tax.Client/db/" + area + ".SysPerm.sql")));
            string bizSql = Path.Combine(DataViewTests.Root, "Sky.Tax.Client/db/" + area + ".TaxMaster.sql");
            if (File.Exists(bizSql)) biz.ExecuteNonQuery(File.ReadAllText(bizSql));
            // The business path is taken from the connection string's Data Source key, so the
            // globals hold a plain file path that later checks compare with file names.
            TaxRunning.Global.SetGlobalConnectionString((string)new System.Data.Common.DbConnectionStringBuilder { ConnectionString = biz.ConnectionString }["Data Source"]);
            // Logging in as admin sets the user the operation log later shows in opusr.
            TaxRunning.Global.Login("admin", "系统管理员");
            return biz;
        }

        internal static TaxPerm Perm(string permId)
        {
            // Loads the first sysperm row for the id. An unknown id leaves the table empty and
            // Rows[0] throws.
            return new TaxPerm(SysDBHelper.DbHelper.ExecuteDatatable("select * from sysperm where permid = '" + permId + "'").Rows[0]);
        }

        /// <summary>Creates and shows the screen of a menu row the way the main window does: class by name, the row as its Perm.</summary>
        internal static T Open<T>(string permId) where T : Form
        {
            TaxPerm perm = Perm(permId);
            // CreateInstance looks the class name up case-sensitively in the assembly that holds
            // FrmDataView. A name not found there gives null, and the next line then throws.
            Form form = (Form)typeof(FrmDataView).Assembly.CreateInstance(perm.ClassName, false);
            ((IForm)form).Perm = perm;
            form.Text = perm.DisplayName;
            form.Show();
            return (T)form;
        }

        static Form Open(string permId)
        {
            return Open<Form>(permId);
        }

        internal static T Field<T>(object form, string name)
        {
            // Walks each class from the form's type up to object, so a private field declared on a
            // base form is found. A name found nowhere throws MissingFieldException.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        internal static string Hint(Form form)
        {
            return Field<Label>(form, "_hintLabel").Text;
        }

        /// <summary>While running, answers each modal dialog that opens (a message box's first button, Yes or OK, or hands another form to answer) on the UI thread.</summary>
        internal static IDisposable AnswerDialogs(Action<Form> answer = null)
        {
            // A WinForms timer on the UI thread keeps ticking inside the modal loop of a clicked
            // button, so it can answer dialogs raised by code that has not returned yet.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Visible || !form.Modal) continue;
                    // Forms from the System.Windows.Forms namespace are answered with their first
                    // Button. Other modal forms go to answer, or stay open when no answer is
                    // given.
                    if (form.GetType().Namespace == "System.Windows.Forms") form.Controls.OfType<Button>().First().PerformClick();
                    else if (answer != null) answer(form);
                }
            };
            timer.Start();
            // Disposing the returned timer stops the answering.
            return timer;
        }

        /// <summary>The test host's own config file, put back after a test that saves settings into it.</summary>
        static IDisposable KeepConfig()
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // The file's bytes are read before the test, so Restore can write them back exactly
            // when it is disposed.
            byte[] saved = File.ReadAllBytes(file);
            return new Restore(() => File.WriteAllBytes(file, saved));
        }

        /// <summary>
        /// Runs the given undo action when disposed, which lets a using block restore state.
        /// </summary>
        sealed class Restore : IDisposable
        {
            readonly Action _undo;
            public Restore(Action undo) { _undo = undo; }
            public void Dispose() { _undo(); }
        }

        static string TempDir()
        {
            // An empty GUID-named folder under the temp path, so backups from different runs never
            // collide.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void DBConfig_RefusesAMissingFileOrTheDatabaseFolder_AndSavesThePathsForTheNextStart()
        {
            SqliteHelper biz = Start();
            string bizFile = TaxRunning.Global.GetGlobalConnectionString(), backup = TempDir();
            using (KeepConfig())
            using (Form form = Open("frmDBConfig"))
            {
                // The missing-file check runs first and reports the full path. After it, a backup
                // folder equal to the database's own folder is refused.
                Find<TextBox>(form, "txt_dbFileName").Text = bizFile + ".missing";
                Click(form, "btnConfirm");
                Assert.Equal("文件不存在：" + bizFile + ".missing", Find<Label>(form, "Label_info").Text);
                Find<TextBox>(form, "txt_dbFileName").Text = bizFile;
                Find<TextBox>(form, "txt_dbBackupPath").Text = Path.GetDirectoryName(bizFile);
                Click(form, "btnConfirm");
                Assert.Equal("原始路径和备份路径不能相同", Find<Label>(form, "Label_info").Text);
                Find<TextBox>(form, "txt_dbBackupPath").Text = backup;
                // AnswerDialogs clicks through any message box the accepted confirm raises, so the
                // click can return and DialogResult can be read.
                using (AnswerDialogs()) Click(form, "btnConfirm");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(bizFile, AppSettings.GetConfigValue("GlobalConnectionString"));
                Assert.Equal(backup, AppSettings.GetConfigValue("DataBackUpPath"));
                // The saved path is read back both through the static lookup and through a new
                // AppSettings.
                Assert.Equal(bizFile, new AppSettings().GlobalConnectionString);
            }
        }

        [Fact]
        public void CatchConfig_SavesTheCatcherDatabase_AndRefusesAMissingFile()
        {
            Start();
            string catcher = DataViewTests.NewDb();
            using (KeepConfig())
            using (Form form = Open("frmCatchConfig"))
            {
                TextBox path = Find<TextBox>(form, "txt_CatchGlobalConnectionString");
                path.Text = catcher + ".missing";
                Click(form, "btnConfirm");
                Assert.Equal("文件不存在：" + catcher + ".missing", Find<Label>(form, "Label_info").Text);
                path.Text = catcher;
                using (AnswerDialogs()) Click(form, "btnConfirm");
                Assert.Equal(catcher, AppSettings.GetConfigValue(AppSettings.TEXT_CATCH_GLOBAL_CONNECTION_STRING));
            }
        }

        [Fact]
        public void CurrentIssue_BackupCheckBox_BacksUpTheDatabaseAndWorkingLog_AndBackupRefusesAMissingFolder()
        {
            Start();
            string backup = TempDir();
            using (KeepConfig())
            {
                // The backup folder is set in the settings before frmCurrentIssue opens, and a log
                // entry is written first.
                TaxRunning.Global.AppSettings.SetValue("DataBackUpPath", backup);
                TaxRunning.Global.Log.WriteLog("测试", "备份前的一行");
                string log = null;
                using (frmCurrentIssue issue = new frmCurrentIssue())
                using (AnswerDialogs(f => { if (f is frmBackup && Find<Label>(f, "Label_Msg").Text == "数据库备份成功!") { log = Find<TextBox>(f, "skyTextBox_log").Text; f.Close(); } }))
                {
                    issue.Show();
                    Find<CheckBox>(issue, "cbx_backup").Checked = true;
                    Click(issue, "btnOK");
                    Assert.Equal(DialogResult.OK, issue.DialogResult);
                }
                // Exactly one file copy, byte-identical to the business database, and one Log_
                // folder are expected. The success log must name the copy's path.
                string[] copies = Directory.GetFiles(backup);
                Assert.Single(copies);
                Assert.Equal(File.ReadAllBytes(TaxRunning.Global.GetGlobalConnectionString()), File.ReadAllBytes(copies[0]));
                Assert.Single(Directory.GetDirectories(backup, "Log_*"));
                Assert.Contains("数据库 备份到 " + copies[0], log);

                using (Form form = Open("frmBackup"))
                {
                    // Ctr_SelfRB selects the typed path. A folder that does not exist is refused
                    // before anything is copied, so the backup folder still holds only the earlier
                    // copy.
                    Find<RadioButton>(form, "Ctr_SelfRB").Checked = true;
                    Find<TextBox>(form, "Ctr_BackupDataBasePath").Text = backup + "-none";
                    Click(form, "Btn_Backup");
                    Assert.Equal("备份路径不存在：" + backup + "-none", Find<Label>(form, "Label_Msg").Text);
                    Assert.Single(Directory.GetFiles(backup));
                }
            }
        }

        [Fact]
        public void HideFunction_ShowsRowsOrRowsChanged_AndTheEnginesRefusal_AndTheOperationLogRestoresWhatItChanged()
        {
            SqliteHelper biz = Start();
            // Today's system log lives under Log/Sys in a yyyy/MM/dd path. Deleting it first means
            // the final Contains sees only this test's writes.
            string logFile = Application.StartupPath + "/Log/Sys/" + DateTime.Now.ToString("yyyy/MM/dd") + ".sql";
            if (File.Exists(logFile)) File.Delete(logFile);
            using (Form sql = Open("frmHideFunction"))
            {
                TextBox text = Find<TextBox>(sql, "skyTextBox_commandText");
                // The label gives the affected count for a statement that changes rows and the row
                // count for a query. Engine errors show SQLite's message in the same label.
                text.Text = "insert into dm_spdm values ('8471', '2020-01-01 00:00:00', '2099-12-31 00:00:00')";
                Click(sql, "skyButton_exe");
                Assert.Equal("影响 1 行。", Find<Label>(sql, "Label_result").Text);
                text.Text = "select spdm, jsrq from dm_spdm";
                Click(sql, "skyButton_exe");
                Assert.Equal("共 1 行。", Find<Label>(sql, "Label_result").Text);
                Assert.Equal("8471", Find<DataGridView>(sql, "skyDataGridView_result").Rows[0].Cells["spdm"].Value);
                text.Text = "select * from no_such_table";
                Click(sql, "skyButton_exe");
                Assert.Contains("no such table: no_such_table", Find<Label>(sql, "Label_result").Text);
            }
            // Clearing dm_spdm outside the screen lets the restore prove that it re-runs the
            // logged insert.
            biz.ExecuteNonQuery("delete from dm_spdm");
            using (Form log = Open("frmDataBaseManger"))
            {
                DataGridView dg = Find<DataGridView>(log, "dg");
                // Only the console's insert is listed, numbered 1, with admin as user and
                // frmHideFunction as source, so the select statements were not logged.
                Assert.Equal(1, dg.Rows.Count);
                Assert.Equal(1, dg.Rows[0].Cells["编号"].Value);
                Assert.Equal("admin", dg.Rows[0].Cells["opusr"].Value);
                Assert.Equal("frmHideFunction", dg.Rows[0].Cells["OpertionCode"].Value);
                Click(log, "Btn_Restore");
                Assert.Equal("已恢复 1 项操作。", Hint(log));
                Assert.Equal(1, biz.DataRowCount("dm_spdm", "spdm = '8471'"));
                // Editing the Description cell changes what Restore runs. The failing statement is
                // reported in the hint, and Btn_Save then writes the edited statement to today's
                // log file.
                dg.Rows[0].Cells["Description"].Value = "insert into no_such_table values (1)";
                Click(log, "Btn_Restore");
                Assert.StartsWith("恢复失败：", Hint(log));
                Click(log, "Btn_Save");
            }
            Assert.Contains("insert into no_such_table values (1)", File.ReadAllText(logFile));
        }

        [Fact]
        public void InitSystemData_IsRefusedWhileRowsWaitForAudit_ThenWipesTheDeclarationTables()
        {
            SqliteHelper biz = Start();
            // While datastatus is not '1', this row blocks initialisation. After the update, the
            // same click goes through.
            biz.ExecuteNonQuery("insert into sc_tssb_hzbfb (sbny, pc, sbxh, hgqydm, delstatus) values ('202501', '001', 1, '0000000001', 0)");
            biz.ExecuteNonQuery("insert into dm_spdm values ('8471', '2020-01-01 00:00:00', '2099-12-31 00:00:00')");
            using (Form form = Open("frmInitSystemData"))
            {
                Click(form, "btnOk");
                Assert.StartsWith("有数据尚未审核，不能进行初始化。", Find<Label>(form, "Label_Info").Text);
                Assert.Equal(1, biz.DataRowCount("sc_tssb_hzbfb", ""));
                biz.ExecuteNonQuery("update sc_tssb_hzbfb set datastatus = '1'");
                using (AnswerDialogs()) Click(form, "btnOk");
                Assert.StartsWith("初始化完成", Find<Label>(form, "Label_Info").Text);
            }
            // Initialisation empties sc_tssb_hzbfb but leaves the dm_spdm row in place.
            Assert.Equal(0, biz.DataRowCount("sc_tssb_hzbfb", ""));
            Assert.Equal(1, biz.DataRowCount("dm_spdm", ""));
        }

        [Fact]
        public void DMWH_ListsTheCategories_AddsAndChangesAValue_AndRefusesAnEmptyOrRepeatedKey()
        {
            Start();
            using (Form form = Open("frmDMWH"))
            {
                ListView categories = Find<ListView>(form, "listView_Category");
                Assert.Contains("SoftConfig", categories.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Selecting SoftConfig fills the value grid, whose first row is VersionAreaNO.
                categories.Items.Cast<ListViewItem>().First(i => i.Text == "SoftConfig").Selected = true;
                DataGridView grid = Find<DataGridView>(form, "dataGridView_CategoryValue");
                int count = grid.Rows.Count;
                Assert.Equal("VersionAreaNO", grid.Rows[0].Cells["ItemKey"].Value);

                // btnAdd appends one blank row. btnModify saves it, refusing an empty ItemKey and
                // a key already used in the category.
                Click(form, "btnAdd");
                Assert.Equal(count + 1, grid.Rows.Count);
                Click(form, "btnModify");
                Assert.Equal("项目名称不能为空。", Hint(form));
                DataGridViewRow row = grid.Rows[count];
                row.Cells["ItemKey"].Value = "VersionNO";
                Click(form, "btnModify");
                Assert.Equal("项目名称“VersionNO”在本分类中已存在。", Hint(form));
                row.Cells["ItemKey"].Value = "Hotline";
                row.Cells["DisplayName"].Value = "服务电话";
                row.Cells["ItemValue"].Value = "12366";
                Click(form, "btnModify");
                // A second modify on the same row updates its value rather than adding a row, as
                // the Single read through Category confirms.
                row.Cells["ItemValue"].Value = "12345";
                Click(form, "btnModify");
            }
            CategoryValue saved = new Category("SoftConfig").Values.Single(v => v.ItemKey == "Hotline");
            Assert.Equal(new object[] { "服务电话", "12345" }, new object[] { saved.DisplayName, saved.ItemValue });
        }

        [Fact]
        public void MerchandiseCodeImport_FollowsTheDbfReadToItsProvider_AndDeletesCodesEndedBeforeTheSpan()
        {
            SqliteHelper biz = Start();
            // Two spans for 8471, the first ending before the second starts.
            biz.ExecuteNonQuery("insert into dm_spdm values ('8471', '2015-01-01 00:00:00', '2019-12-31 00:00:00'), ('8471', '2020-01-01 00:00:00', '2099-12-31 00:00:00')");
            string dbf = Path.Combine(TempDir(), "spdm.dbf");
            // Thirty-two zero bytes pass the file-exists check, but the import then fails on them.
            File.WriteAllBytes(dbf, new byte[32]);
            using (Form form = Open("frmMerchandiseCodeImport"))
            {
                Label message = Find<Label>(form, "Label_Message");
                Find<TextBox>(form, "skyTextBox_DBFPath").Text = dbf + ".none";
                Click(form, "skyButton_MerchandiseCodeImport");
                Assert.Equal("DBF文件不存在：" + dbf + ".none", message.Text);
                Find<TextBox>(form, "skyTextBox_DBFPath").Text = dbf;
                Click(form, "skyButton_MerchandiseCodeImport");
                // The import button stays disabled while the import runs. Pumping messages until
                // it is enabled again lets the result reach the label, giving up after 20 seconds.
                Stopwatch watch = Stopwatch.StartNew();
                while (!Find<Button>(form, "skyButton_MerchandiseCodeImport").Enabled && watch.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.StartsWith("导入失败：", message.Text);

                // Delete first asks for a span. The first span in the combo box removes the one
                // 8471 row that ended before it and leaves the open-ended row.
                Click(form, "skyButton_Delete");
                Assert.Equal("请选择要删除的时间段。", message.Text);
                Find<ComboBox>(form, "skyComboBox_TimeSpan").SelectedIndex = 0;
                Click(form, "skyButton_Delete");
                Assert.Equal("已删除 1 条商品代码。", message.Text);
            }
            Assert.Equal(1, biz.DataRowCount("dm_spdm", "jsrq = '2099-12-31 00:00:00'"));
        }

        [Fact]
        public void MerchandiseCodeManager_RangeFiltersTheList_AndSetupRepealReplaceChangeTheChosenCodes()
        {
            SqliteHelper biz = Start();
            biz.ExecuteNonQuery("insert into dm_spdm values ('8471', '2020-01-01 00:00:00', '2099-12-31 00:00:00'), ('9403', '2020-01-01 00:00:00', '2099-12-31 00:00:00')");
            // Dates are formatted as dm_spdm stores them, so the counts below match on exact text.
            string today = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"), yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            using (FrmDataView form = (FrmDataView)Open("frmMerchandiseCodeManager"))
            {
                ToolStrip bar = Find<ToolStrip>(form, "toolStrip_Merchandise");
                ToolStripComboBox range = (ToolStripComboBox)bar.Items["toolStripComboBox_Range"];
                // Both codes are listed while no range is chosen, and range 0 narrows the list to
                // one row.
                Assert.Equal(2, form.DataList.DefaultView.Count);
                range.SelectedIndex = 0;
                Assert.Equal(1, form.DataList.DefaultView.Count);

                // Repeal ends the listed code yesterday. Setup then gives it back the far end
                // date, so both seeded rows carry it again.
                bar.Items["toolStripButton_Repeal"].PerformClick();
                Assert.Equal(1, biz.DataRowCount("dm_spdm", "jsrq = '" + yesterday + "'"));
                bar.Items["toolStripButton_Setup"].PerformClick();
                Assert.Equal(2, biz.DataRowCount("dm_spdm", "jsrq = '2099-12-31 00:00:00'"));

                range.SelectedIndex = 1;
                Assert.Equal(2, form.DataList.DefaultView.Count);
                // Replace on range 1 closes each listed row yesterday and adds a copy starting
                // today, making four rows. A second Replace finds nothing left to replace.
                bar.Items["toolStripButton_Replace"].PerformClick();
                Assert.Equal(2, biz.DataRowCount("dm_spdm", "qsrq = '" + today + "' and jsrq = '2099-12-31 00:00:00'"));
                Assert.Equal(2, biz.DataRowCount("dm_spdm", "qsrq = '2020-01-01 00:00:00' and jsrq = '" + yesterday + "'"));
                bar.Items["toolStripButton_Replace"].PerformClick();
                Assert.Equal("所选范围中没有可替换的商品代码。", Hint(form));

                range.SelectedIndex = 2;
                // Range 2 with Repeal leaves all four rows ended by yesterday.
                bar.Items["toolStripButton_Repeal"].PerformClick();
                Assert.Equal(4, biz.DataRowCount("dm_spdm", "jsrq <= '" + yesterday + "'"));
            }
        }

        [Fact]
        public void HelpOnLine_OpensTheAddressItsCallerGives_AndRefusesAnIncompleteOne()
        {
            Start();
            using (frmHelpOnLine form = new frmHelpOnLine())
            {
                // HELP_ONLINE_URL is set before Show, and showing puts it into the address box. A
                // bare file name typed there is refused with a hint.
                form.HELP_ONLINE_URL = "http://127.0.0.1:8090/help.html";
                form.Show();
                Assert.Equal("http://127.0.0.1:8090/help.html", Find<TextBox>(form, "txt_Address").Text);
                Find<TextBox>(form, "txt_Address").Text = "help.html";
                Click(form, "btn_Go");
                Assert.Equal("网址无效：help.html", Hint(form));
            }
        }
    }
}
