/*
 * Provides the shared test harness and the tests for FrmDataView data-entry screens. Start builds
 * the system and business SQLite databases from repository SQL files, installs them in SysDBHelper
 * and TaxRunning, and sets the user's SBNY and HGQYDM. OpenForm then reads a sysperm row and
 * creates its class the way a menu does. Find, Click, Hint and WithDialog reach and drive controls
 * and modal dialogs. OpenForm queries SysDBHelper.DbHelper, so Start must run before any form is
 * opened.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Xunit;

namespace Sky.Tests
{
    /// <summary>Data-entry screens (FrmDataView on 004's DataViewControl) and the rules they rest on.</summary>
    public class DataViewTests
    {
        internal static string Root
        {
            get
            {
                // Climbs from the test binaries' folder until it finds the folder holding
                // Sky.slnx, which is the repository root that all SQL paths are relative to.
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(d.FullName, "Sky.slnx"))) d = d.Parent;
                return d.FullName;
            }
        }

        /// <summary>A new SQLite file holding what the statements make.</summary>
        internal static string NewDb(params string[] sql)
        {
            // GetTempFileName creates an empty file, and SQLite opens a zero-length file as a new,
            // empty database.
            string path = Path.GetTempFileName();
            // The statements are joined with ";" and run as one batch; with no statements, the
            // file stays empty.
            if (sql.Length > 0) new SqliteHelper(path).ExecuteNonQuery(string.Join(";", sql));
            return path;
        }

        /// <summary>A new SQLite file made from the repository's SQL files, as the client's build makes it.</summary>
        internal static SqliteHelper Db(params string[] files)
        {
            SqliteHelper db = new SqliteHelper(DataViewTests.NewDb());
            // Each file's whole text runs as one batch in the order given, so later files may use
            // tables made by earlier ones.
            foreach (string f in files) db.ExecuteNonQuery(File.ReadAllText(Path.Combine(Root, f)));
            return db;
        }

        /// <summary>The system and business databases, the running environment, and the user's enterprise and filing month.</summary>
        internal static SqliteHelper Start(params string[] areaFiles)
        {
            return Start(null, areaFiles);
        }

        /// <summary>The same with an area's own *.SysPerm.sql / *.TaxMaster.sql files, and setSys's changes to the system database before the environment reads it.</summary>
        internal static SqliteHelper Start(Action<SqliteHelper> setSys, params string[] areaFiles)
        {
            // The base and DataView system files run first, and then the area files whose names
            // contain ".SysPerm.".
            SqliteHelper sys = Db(new[] { "Sky.Startup_Single/db/SysPerm.sql", "Sky.Tax.Client/db/DataView.SysPerm.sql" }.Concat(areaFiles.Where(f => f.Contains(".SysPerm."))).ToArray());
            // setSys runs before the helper is installed and before TaxRunning.Initial, so its
            // changes are already present when the environment starts.
            if (setSys != null) setSys(sys);
            SysDBHelper.SetDbHelper(sys);
            TaxRunning.Initial(0, null, VersionType.和畅证券版系统);
            SqliteHelper biz = Db(new[] { "Sky.Startup_Single/db/TaxMaster.sql", "Sky.Tax.Client/db/DataView.TaxMaster.sql" }.Concat(areaFiles.Where(f => f.Contains(".TaxMaster."))).ToArray());
            // The business database is built and installed only after TaxRunning.Initial, whose
            // Global it is set on.
            TaxRunning.Global.SetBizSqlHelper(biz);
            TaxRunning.Global.UserSetting.SBNY = "202501";
            TaxRunning.Global.UserSetting.HGQYDM = "0000000001";
            return biz;
        }

        /// <summary>Opens the screen of a menu row the way the main window does: class by name, the row as its Perm.</summary>
        internal static FrmDataView Open(string permId)
        {
            return (FrmDataView)OpenForm(permId);
        }

        internal static Form OpenForm(string permId)
        {
            // The permid is pasted into the SQL text. An unknown permid yields no row, and Rows[0]
            // then throws.
            TaxPerm perm = new TaxPerm(SysDBHelper.DbHelper.ExecuteDatatable("select * from sysperm where permid = '" + permId + "'").Rows[0]);
            Assert.Equal("Sky.Tax.Client.dll", perm.AssemblyFile);
            // The class comes from the assembly holding FrmDataView, which the assertion above
            // ties to the row's AssemblyFile; the name must match exactly, or CreateInstance
            // returns null.
            Form form = (Form)typeof(FrmDataView).Assembly.CreateInstance(perm.ClassName, false);
            ((IForm)form).Perm = perm;
            form.Show();
            return form;
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            // The search covers all nested controls, and Single throws on zero or several matches,
            // so names must be unique in the tree.
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>The message a form shows in its corner (ShowMessage).</summary>
        internal static string Hint(Form form)
        {
            // Walks from the form's own type up through its bases, checking only each level's
            // declared fields, because _hintLabel may be private to a base class; it returns null
            // if no level has it.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo f = t.GetField("_hintLabel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (f != null) return ((Label)f.GetValue(form)).Text;
            }
            return null;
        }

        /// <summary>Shows a modal dialog by calling open, and hands it to drive once it is showing.</summary>
        internal static void WithDialog<T>(Action open, Action<T> drive) where T : Form
        {
            Exception failure = null;
            // A WinForms Timer ticks on the UI thread, and so it also fires inside the message
            // loop that a modal ShowDialog runs while open() is blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // It takes the first visible open form of type T and waits for later ticks until
                // one appears.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // The timer stops before drive runs, so a later tick cannot drive the same dialog
                // again while it is still open.
                timer.Stop();
                try { drive(dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null) throw new Exception("driving the dialog failed", failure);
        }

        static string Status(Control form)
        {
            return Find<Label>(form, "lblMessage").Text;
        }

        [Fact]
        public void Hzbfb_FromItsMenuRow_AddsEditsDeletes_AndRefusesBadInput()
        {
            SqliteHelper biz = Start();
            FrmDataView form = Open("frmSC_TSSB_HZBFB");
            try
            {
                Assert.Equal("sc_tssb_hzbfb", form.TableName);
                // The label for each column is named lab_<table>__<column>.
                Assert.Equal("申报年月*:", Find<Label>(form, "lab_sc_tssb_hzbfb__sbny").Text);
                // The column indexer returns the control named ctr_<table>__<column>.
                Assert.Same(form["dzbq_zs"], Find<Control>(form, "ctr_sc_tssb_hzbfb__dzbq_zs"));

                Click(form, "btnAdd");
                Assert.Equal(DataStateType.New, form.DataState);
                Assert.Equal("202501", form["sbny"].GetValue());
                // A new row takes sbny from the user setting and sbxh 1, because the batch is
                // still empty.
                Assert.Equal("1", form["sbxh"].GetValue());
                form["dzbq_zs"].SetValue("abc");
                Click(form, "btnSave");
                // Both errors are reported together in one message. The row stays New and nothing
                // is written.
                Assert.Equal("批次不能为空；dzbq_zs应为整数", Status(form));
                Assert.Equal(DataStateType.New, form.DataState);
                Assert.Equal(0, biz.DataRowCount("sc_tssb_hzbfb", ""));

                form["pc"].SetValue("001");
                form["dzbq_zs"].SetValue("12");
                form["ckfp_cke"].SetValue("3.5");
                form["sk_ssq_qsrq"].SetValue("2025-01-02");
                Click(form, "btnSave");
                Assert.Equal(DataStateType.None, form.DataState);
                DataRow saved = biz.ExecuteDatarow("select * from sc_tssb_hzbfb");
                // The saved row has hgqydm from Start's setting, delstatus 0, and typed numbers
                // for the integer and decimal columns.
                Assert.Equal(new object[] { "202501", "001", 1L, 12L, 3.5m, "2025-01-02", "0000000001", 0L },
                    new[] { saved["sbny"], saved["pc"], Convert.ToInt64(saved["sbxh"]), Convert.ToInt64(saved["dzbq_zs"]), Convert.ToDecimal(saved["ckfp_cke"]), saved["sk_ssq_qsrq"], saved["hgqydm"], Convert.ToInt64(saved["delstatus"]) });

                Click(form, "btnAdd");
                form["pc"].SetValue("001");
                form["sbxh"].SetValue("1");
                Click(form, "btnSave");
                // The same sbny, pc, sbxh and hgqydm as an existing row is refused as a duplicate.
                Assert.Equal("申报年月、批次、申报序号、海关企业代码重复", Status(form));
                Click(form, "btnCancel");
                // Cancel drops the unsaved row and shows the saved one again, with dzbq_zs 12.
                Assert.Equal("12", form["dzbq_zs"].GetValue());

                Click(form, "btnModify");
                form["dzbq_zs"].SetValue("20");
                Click(form, "btnSave");
                Assert.Equal(20L, Convert.ToInt64(biz.ExecuteScalar("select dzbq_zs from sc_tssb_hzbfb")));
                // Modify updates the existing row in place, so the list still holds one row.
                Assert.Equal(1, form.DataList.Rows.Count);

                Click(form, "btnDelete");
                Assert.Equal(1L, Convert.ToInt64(biz.ExecuteScalar("select delstatus from sc_tssb_hzbfb")));
                Assert.Equal(0, form.DataList.Rows.Count);
                // Delete sets delstatus to 1, removes the row from the list, and leaves the
                // controls empty.
                Assert.Equal("", form["dzbq_zs"].GetValue());
            }
            finally
            {
                form.Close();
            }
        }
        [Fact]
        public void Rows_AreLimitedByEnterprise_FilingMonth_Batch_AndTheListFilter()
        {
            SqliteHelper biz = Start();
            // Of these rows, only the three in 202501 for enterprise 0000000001 should show: 7 is
            // in 202412 and 8 belongs to 0000000002.
            biz.ExecuteNonQuery("insert into sc_tssb_hzbfb (sbny, pc, sbxh, hgqydm, dzbq_zs) values ('202501', '001', 1, '0000000001', 5), ('202501', '002', 1, '0000000001', 6), "
                + "('202501', '002', 2, '0000000001', 16), ('202412', '001', 1, '0000000001', 7), ('202501', '003', 1, '0000000002', 8)");
            // This row in batch 004 is deleted (delstatus 1), so neither it nor its batch may
            // appear.
            biz.ExecuteNonQuery("insert into sc_tssb_hzbfb (sbny, pc, sbxh, hgqydm, delstatus) values ('202501', '004', 1, '0000000001', 1)");
            FrmDataView form = Open("frmSC_TSSB_HZBFB");
            try
            {
                Assert.Equal(new[] { "5", "6", "16" }, form.DataList.Rows.Cast<DataRow>().Select(r => r["dzbq_zs"].ToString()));
                ToolStripComboBox pc = (ToolStripComboBox)Find<ListNavigation>(form, "_listNavigation").Items["cboPC"];
                // The batch list holds 001 and 002 only; 003 belongs to another enterprise and 004
                // has only a deleted row.
                Assert.Equal(new[] { "001", "002" }, pc.Items.Cast<string>());

                pc.SelectedItem = "002";
                Assert.Equal("002", form.PC);
                Assert.Equal(new[] { "6", "16" }, form.DataList.Rows.Cast<DataRow>().Select(r => r["dzbq_zs"].ToString()));
                Click(form, "btnAdd");
                // A new row in batch 002 gets sbxh 3, one past that batch's highest number, 2.
                Assert.Equal(new[] { "002", "3" }, new[] { form["pc"].GetValue(), form["sbxh"].GetValue() });
                Click(form, "btnCancel");

                ListNavigation nav = Find<ListNavigation>(form, "_listNavigation");
                ((ToolStripComboBox)nav.Items["cboSearchCol"]).SelectedItem = ((ToolStripComboBox)nav.Items["cboSearchCol"]).Items.Cast<ColAttribute>().Single(c => c.Name == "dzbq_zs");
                nav.Items["txtSearchValue"].Text = "1";
                nav.Items.Cast<ToolStripItem>().Single(i => i.Text == "过滤").PerformClick();
                // The filter converts the column to text and matches with like '%1%', so of the
                // values 6 and 16 in batch 002, only 16 passes.
                Assert.Equal("Convert(dzbq_zs, 'System.String') like '%1%'", form.Filter);
                Assert.Equal(1, form.DataList.DefaultView.Count);
                Assert.Equal("16", form["dzbq_zs"].GetValue());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TssbCj_FromItsMenuRow_HostsTwoViews_EachOnItsOwnTable()
        {
            SqliteHelper biz = Start();
            biz.ExecuteNonQuery("insert into wm_tssb_ck (sbny, pc, sbxh, hgqydm) values ('202501', '001', 1, '0000000001')");
            TaxPerm perm = new TaxPerm(SysDBHelper.DbHelper.ExecuteDatatable("select * from sysperm where permid = 'frmWM_TSSB_CJ'").Rows[0]);
            // This test builds the form the same way OpenForm does, but without checking
            // AssemblyFile.
            Form form = (Form)typeof(FrmDataView).Assembly.CreateInstance(perm.ClassName, false);
            ((IForm)form).Perm = perm;
            form.Show();
            try
            {
                DataViewControl ck = Find<DataViewControl>(form, "PhileCtrlCK"), jh = Find<DataViewControl>(form, "PhileCtrlJH");
                Assert.Equal(new[] { "wm_tssb_ck", "wm_tssb_jh" }, new[] { ck.TableName, jh.TableName });
                Find<Button>(jh, "btnAdd").PerformClick();
                jh["pc"].SetValue("002");
                Find<Button>(jh, "btnSave").PerformClick();
                // The jh row gets sbxh 1 in its new batch 002 and sbny 202501 from Start's
                // setting.
                Assert.Equal(1, biz.DataRowCount("wm_tssb_jh", "pc = '002' and sbxh = 1 and sbny = '202501'"));
                // Each view shows only its own table, so the new jh row does not appear in ck.
                Assert.Equal(new[] { 1, 1 }, new[] { ck.DataList.Rows.Count, jh.DataList.Rows.Count });
            }
            finally
            {
                form.Close();
            }
        }
    }
}
