/*
 * Drives the declaration-package forms end to end. Each test calls Start to get the business
 * database and a fresh working folder as the current directory, seeds rows with Rows, opens a form
 * by name, and clicks its buttons. It then checks the database, the form's controls and zip files
 * written under temp/zip. Relative paths such as temp/zip and all.zip therefore resolve inside
 * that test's own folder. Package.Generate is also called directly, to leave a finished package
 * for the batch-zip and withdraw forms to act on. Any click that raises the password dialog must
 * be wrapped in AnswerUKey.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Tax.RunTime;
using Sky.Tax.SJSBHandler;
using Sky.Tax.SysPermHelper;
using Xunit;
using static Sky.Tests.DataViewTests;
using static Sky.Tests.SystemMaintenanceTests;

namespace Sky.Tests
{
    /// <summary>Declaration packages (数据处理): generate and sign, batch zip, withdraw, clean.</summary>
    public class DeclarationPackageTests
    {
        /// <summary>Databases as the build makes them, the running environment, a fresh working folder with the USB key (password 1234) plugged in.</summary>
        static SqliteHelper Start()
        {
            // The script name picks the database setup; the returned helper is the business
            // database the tests insert into and query.
            SqliteHelper biz = SystemMaintenanceTests.Start("SJCL_Package");
            // The "N" format gives a GUID without hyphens, so each call gets a folder of its own
            // and never sees files from another run.
            string dir = Path.Combine(Path.GetTempPath(), "pkgtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "ukey"));
            File.WriteAllText(Path.Combine(dir, "ukey", "pin"), "1234");
            // Changing the process-wide current directory makes every relative path the forms and
            // the tests use land in this new folder.
            Directory.SetCurrentDirectory(dir);
            return biz;
        }

        /// <summary>
        /// Inserts n rows for month 202501 and the given batch, with sbxh numbered from 1 and
        /// enterprise code 0000000001; for example, n = 2 gives sbxh 1 and 2. Other columns keep
        /// the table defaults, and an n of 0 inserts nothing.
        /// </summary>
        static void Rows(SqliteHelper biz, string table, string pc, int n)
        {
            for (int i = 1; i <= n; i++)
                biz.ExecuteNonQuery("insert into " + table + " (sbny, pc, sbxh, hgqydm) values ('202501', '" + pc + "', " + i + ", '0000000001')");
        }

        /// <summary>Answers the USB-key password dialog when it shows.</summary>
        static IDisposable AnswerUKey(string pwd)
        {
            // The handler runs against the dialog when it appears; the returned disposable ends
            // the answering, so it belongs in a using around the click.
            return AnswerDialogs(f =>
            {
                Find<TextBox>(f, "txtPwd").Text = pwd;
                Find<Button>(f, "btnOK").PerformClick();
                // If Flag is still false after OK (a refused password), the handler closes the
                // dialog so the modal wait returns instead of hanging.
                if (!((frmSetUKeyPwd)f).Flag) f.Close();
            });
        }

        [Fact]
        public void GeneratePackage_FromItsMenuRow_WritesSignedZip_MarksRowsDeclared()
        {
            SqliteHelper biz = Start();
            Rows(biz, "dz_ckwtszm", "1", 2);
            // This dz_yxzlsb row ties dz_ckwtszm to batch 1; the form's table list is expected to
            // show it.
            biz.ExecuteNonQuery("insert into dz_yxzlsb (sbny, pc, sbxh, dzzl, hgqydm) values ('202501', '1', 1, 'dz_ckwtszm', '0000000001')");
            Form form = Open<Form>("frmGeneratePackage");
            try
            {
                ListView list = Find<ListView>(form, "lstTableNames");
                Assert.Equal("1", Find<ComboBox>(form, "combCurrentPc").Text);
                ListViewItem item = list.Items.Cast<ListViewItem>().Single();
                // The second sub-item must be 2, matching the two rows seeded above.
                Assert.Equal(new[] { "dz_ckwtszm", "2", "1" }, new[] { item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text });

                using (AnswerUKey("1234")) Find<Button>(form, "btnOk").PerformClick();

                // The expected name joins enterprise code, month, batch and 301; the log row
                // checked below carries the same 301 as permid.
                string zip = Path.GetFullPath("temp/zip/0000000001_202501_1_301.zip");
                Assert.Contains(zip, Find<Label>(form, "lbl_msg").Text);
                using (ZipFile z = new ZipFile(zip))
                {
                    Assert.NotNull(z.GetEntry("digest.sig"));
                    DataSet xml = new DataSet();
                    xml.ReadXml(z.GetInputStream(z.GetEntry("dz_ckwtszm.xml")));
                    Assert.Equal("2", xml.Tables["head"].Rows[0]["count"].ToString());
                    Assert.Equal(2, xml.Tables["body"].Rows.Count);
                }
                Assert.Equal("1", biz.ExecuteScalarString("select group_concat(distinct datastatus) from dz_ckwtszm"));
                // Each log column is joined with '|', so one string checks permid, batch, table
                // and isfinally together.
                Assert.Equal("301|1|dz_ckwtszm|1", biz.ExecuteScalarString("select permid || '|' || pc || '|' || mappingtablename || '|' || isfinally from bd_sb_log"));

                // Once its rows are declared, the table leaves the list.
                Assert.Empty(list.Items);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void UKeyPassword_AWrongOneIsRefused()
        {
            // The helper is not needed here; Start only has to create the ukey folder and set the
            // working directory.
            Start();
            using (frmSetUKeyPwd dlg = new frmSetUKeyPwd())
            {
                dlg.Show();
                Find<TextBox>(dlg, "txtPwd").Text = "9999";
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Flag);
            }
        }

        [Fact]
        public void MDSB_ZeroDeclaration_PackagesAnEmptyBatch_ElseListsTheRefusal()
        {
            Start();
            Form form = Open<Form>("frmMDSB");
            try
            {
                // Batch 3 has no seeded rows at all.
                Find<ComboBox>(form, "combCurrentPc").Text = "3";
                Find<Button>(form, "btnOk").PerformClick();
                // Without the zero box ticked, the first click lists the refusal in the second
                // column of listView_error.
                Assert.Equal("暂无可申报数据", Find<ListView>(form, "listView_error").Items[0].SubItems[1].Text);
                // With the zero box ticked, the same empty batch is packaged, this time with the
                // 302 suffix.
                Find<CheckBox>(form, "checkBox_Zero").Checked = true;
                using (AnswerUKey("1234")) Find<Button>(form, "btnOk").PerformClick();
                using (ZipFile z = new ZipFile("temp/zip/0000000001_202501_3_302.zip"))
                    Assert.NotNull(z.GetEntry("sc_mdsb_mx.xml"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void BatchZip_FromItsMenuRow_PacksTheMonthsPackages()
        {
            SqliteHelper biz = Start();
            Rows(biz, "sc_mdsb_mx", "1", 1);
            // Generate returns the path of the zip it wrote; the batch zip is then expected to
            // hold an entry under that file name alone.
            string zip = new Package(Perm("frmMDSB")) { NSRSBH = "0000000001" }.Generate("202501", "1", new[] { "sc_mdsb_mx" });
            Form form = Open<Form>("frmBatchZip");
            try
            {
                // The absolute path and the relative "all.zip" opened below name the same file in
                // the working folder.
                Find<TextBox>(form, "skyTextBox_SaveFile").Text = Path.GetFullPath("all.zip");
                Find<Button>(form, "skyButton_generation").PerformClick();
                using (ZipFile z = new ZipFile("all.zip"))
                    Assert.NotNull(z.GetEntry(Path.GetFileName(zip)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Withdraw_FromItsMenuRow_ReturnsRowsToUndeclared_StampsTheLog_AndDeletesLogRows()
        {
            SqliteHelper biz = Start();
            Rows(biz, "dz_qtzmsq", "2", 2);
            // Leaves a generated package and its log row for batch 2, which the withdraw form then
            // offers.
            new Package(Perm("frmGeneratePackage")) { NSRSBH = "0000000001" }.Generate("202501", "2", new[] { "dz_qtzmsq" });
            Form form = Open<Form>("frmSBCX");
            try
            {
                Assert.Equal("2", Find<ComboBox>(form, "ctr_pc").Text);
                Find<Button>(form, "btn_OK").PerformClick();
                // An empty result means datastatus was cleared on both rows.
                Assert.Equal("", biz.ExecuteScalarString("select group_concat(distinct datastatus) from dz_qtzmsq"));
                // The withdrawal must write a real time into cxtime, not a 1900 value.
                Assert.DoesNotContain("1900-", biz.ExecuteScalarString("select cxtime from bd_sb_log"));
                Assert.Empty(Find<ListView>(form, "lstTableNames").Items);

                Find<TabControl>(form, "skyTab").SelectedIndex = 1;
                DataGridView log = Find<DataGridView>(form, "skyDataGridView_sbLog");
                // Only one log row exists, because Generate ran once.
                Assert.Equal(1, log.Rows.Count);
                log.Rows[0].Selected = true;
                Find<Button>(form, "skyButton_DeleteLog").PerformClick();
                Assert.Equal("0", biz.ExecuteScalarString("select count(*) from bd_sb_log"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CleanTemp_FromItsMenuRow_DeletesTheChosenBatchsUndeclaredRowsOnly()
        {
            SqliteHelper biz = Start();
            // Batch 1 gets two rows in one table and batch 2 one row in another, so the clean can
            // be shown to touch only the chosen batch.
            Rows(biz, "sc_mdsb_mx", "1", 2);
            Rows(biz, "sc_tssb_mx", "2", 1);
            Form form = Open<Form>("frmSBSJZC_Temp");
            try
            {
                Assert.Equal("1", Find<ComboBox>(form, "skyComboBox_PC").Text);
                Find<Button>(form, "skyButton_SH").PerformClick();
                // "0|1" means batch 1's rows are gone and batch 2's row is kept.
                Assert.Equal("0|1", biz.ExecuteScalarString("select (select count(*) from sc_mdsb_mx) || '|' || (select count(*) from sc_tssb_mx)"));
                // After the clean, the batch combo moves on to the remaining batch 2.
                Assert.Equal("2", Find<ComboBox>(form, "skyComboBox_PC").Text);
            }
            finally { form.Close(); }
        }
    }
}
