/*
 * Covers the extend client's date, invoice, backup, exchange-cost, customs-sync, scratching and
 * data-management tools, reusing Start, Open, Find, Set, Click and Hint from ExtendClientTests.
 * Most tests seed the same two January declarations and their purchases through Declarations, then
 * check a screen's grid, its hint or the rows it writes. Screens that finish on a worker thread
 * are driven through ClickAndWait, which pumps the message loop until the expected hint appears.
 * Private screen methods such as Export, SetFile and Save are invoked by reflection through Call
 * or GetMethod.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Client;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Xunit;
using static Sky.Tests.ExtendClientTests;

namespace Sky.Tests
{
    /// <summary>The extend client's (005) tidying, invoice, data-management and helper tools, opened from their menu rows.</summary>
    public class ExtendClientToolsTests
    {
        /// <summary>Export declarations (glh, spdm, US$ FOB, purchase amount) and purchases (glh, spdm, taxable amount) of January, batch 1.</summary>
        static void Declarations(SqliteHelper biz)
        {
            // G1 and G2 share month 202501 and batch 1, with mylaj 1000 each. Their purchases'
            // jsje are 2000 and 2500 against declared ckjhje of 2000 and 3000; the exchange-cost
            // and reconciliation figures below trace back to these numbers.
            biz.ExecuteNonQuery("insert into ckbgd (id, sbxh, glh, bgdh, ckfph, ckrq, spdm, spmc, mylaj, ckjhje, sbny, pc) values "
                + "('c1', 1, 'G1', 'B100', 'F001', '2025-01-10', '1111111111', '布', 1000, 2000, '202501', '1'), ('c2', 2, 'G2', 'B200', 'F002', '2025-01-20', '2222222222', '鞋', 1000, 3000, '202501', '1')");
            biz.ExecuteNonQuery("insert into jkbgd (id, glh, jhpzh, spdm, jsje, sbny, pc) values "
                + "('j1', 'G1', 'P100', '1111111111', 2000, '202501', '1'), ('j2', 'G2', 'P200', '2222222222', 2500, '202501', '1')");
        }

        [Fact]
        public void DueDate_IsStartPlusDays_AndRefusesANonNumber()
        {
            Start();
            Form form = Open("frmComputeDuetime");
            Find<DateTimePicker>(form, "dtpBegindate").Value = new DateTime(2025, 1, 1);
            // 30 days on from 2025-01-01 gives 2025-01-31.
            Set(form, "txtIntervalday", "30");
            Click(form, "btncalculate");
            Assert.Equal("到期日：2025-01-31", Hint(form));
            // A number written in Chinese characters is not an integer and is refused.
            Set(form, "txtIntervalday", "三十");
            Click(form, "btncalculate");
            Assert.Equal("间隔天数须为整数", Hint(form));
            form.Close();
        }

        [Fact]
        public void InvoiceAmountRules_AddOnePerMonth_AndRefuseAReversedRange()
        {
            SqliteHelper biz = Start();
            Form form = Open("frmKPJESS");
            Set(form, "txtStart", "202501");
            Set(form, "txtEnd", "202503");
            Set(form, "txtRule", "50000");
            // One rule row per month of the range: 202501 to 202503 gives 3 grid rows and 3
            // kp_jess rows.
            Click(form, "btnAdd");
            Assert.Equal(3, Find<DataGridView>(form, "dataGridView1").Rows.Count);
            Assert.Equal("3", biz.ExecuteScalarString("select count(*) from kp_jess where rule = '50000'"));
            // A start after the end, 202504 against 202503, is refused with the same message as a
            // malformed month.
            Set(form, "txtStart", "202504");
            Click(form, "btnSearch");
            Assert.StartsWith("起止年月须为6位年月", Hint(form));
            form.Close();
        }

        [Fact]
        public void BackupRepairAndRestore_BringBackTheBackedUpRows_AndRefuseOtherFiles()
        {
            SqliteHelper biz = Start();
            biz.ExecuteNonQuery("insert into kp_jess (id, hzrq, rule) values ('1', '202501', '100')");
            Form repair = Open("frmRepairDB");
            string backup = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            string error = "unset";
            // Backup finishes asynchronously and reports through the callback, with null for
            // success; the value unset shows whether the callback has run yet.
            SBSJBackup.Backup(repair, backup, e => error = e);
            // Pumps the message loop for at most 200 × 20 ms, about 4 seconds, so work posted back
            // to the UI thread can run.
            for (int i = 0; i < 200 && error == "unset"; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.Null(error);
            Set(repair, "txtRepairFilename", backup);
            Click(repair, "btnRepaireDB");
            // The repair reports SQLite's integrity check, which reads ok for a sound file.
            Assert.Equal("修复完成，完整性检查：ok", Hint(repair));
            Set(repair, "txtRepairFilename", backup + ".missing");
            Click(repair, "btnRepaireDB");
            Assert.StartsWith("数据库文件不存在", Hint(repair));

            // Deleting the row after the backup lets the restore prove that it brings the row
            // back.
            biz.ExecuteNonQuery("delete from kp_jess");
            Form restore = Open("frmPackageRestore");
            int selections = 0;
            Find<Sky.Framework.UI.MyListView>(restore, "lvPackages").AfterSelectedIndexChanged += (s, e) => selections++;
            Assert.Equal(0, selections);
            Set(restore, "txtFileName", DataViewTests.Root + "/README.md");
            Click(restore, "btnRestore");
            // A file that is not a declaration-data backup, here the repository README, is refused
            // before anything is restored.
            Assert.StartsWith("不是申报数据备份", Hint(restore));
            Set(restore, "txtFileName", backup);
            Click(restore, "btnRestore");
            Assert.Equal("100", biz.ExecuteScalarString("select rule from kp_jess"));
            repair.Close();
            restore.Close();
        }

        [Fact]
        public void ExchangeCost_ByQuarterAndBatch_MarksValuesOutsideTheBounds()
        {
            SqliteHelper biz = Start();
            Declarations(biz);
            Form form = Open("frmHHCBCompute_QG");
            // The screen opens on its first period choice.
            Assert.Equal(0, Find<ComboBox>(form, "comboBox1").SelectedIndex);
            Click(form, "button1");
            // The expected values equal jsje over mylaj: G1 gives 2000 / 1000 = 2, inside the
            // bounds, and G2 gives 2500 / 1000 = 2.5, listed once as outside them.
            Assert.Equal(2, Find<DataGridView>(form, "dataGridView1").Rows.Count);
            ListView outside = Find<ListView>(form, "listView1");
            Assert.Equal("G2 / 2222222222：2.5", outside.Items.Cast<ListViewItem>().Single().Text);
            form.Close();

            Form batch = Open("frmHHCBJS");
            // Batch 1, the only batch seeded, is preselected.
            Assert.Equal("1", Find<ComboBox>(batch, "cmbPC").Text);
            Click(batch, "btnQuery");
            DataTable dt = (DataTable)Find<DataGridView>(batch, "dgvData").DataSource;
            // The first row's cost is the decimal 2, the G1 figure above.
            Assert.Equal(2m, dt.Rows[0]["换汇成本"]);
            batch.Close();
        }

        [Fact]
        public void TSYS_ExportsTheBatch_AndRefusesAnEmptyExport()
        {
            SqliteHelper biz = Start();
            Declarations(biz);
            Form form = Open("frmTSYS");
            // The grid is empty until btnQuery runs, so export is refused with a hint.
            Click(form, "btnDC");
            Assert.Equal("没有可导出的数据，请先查询", Hint(form));
            Click(form, "btnQuery");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            // Export is private and is invoked by reflection with the grid's data and a target
            // file; reading the workbook back must give both seeded declarations.
            form.GetType().GetMethod("Export", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Find<DataGridView>(form, "dgvData").DataSource, file });
            Assert.Equal(2, ExcelHelper_NPOI.ImportExceltoDt(file).Rows.Count);
            form.Close();
        }

        [Fact]
        public void Reconciliation_ListsTheRecordsWhoseAmountsDiffer()
        {
            SqliteHelper biz = Start();
            Declarations(biz);
            Form form = Open("frmDZHD");
            Click(form, "button1");
            DataTable kp = (DataTable)Find<DataGridView>(form, "dgyblks").DataSource;
            // Only G2 differs: its purchase of 2500 against the declared 3000 gives -500, while
            // G1's 2000 against 2000 is not listed.
            Assert.Equal("P200", kp.Rows.Cast<DataRow>().Single()["单证号"]);
            Assert.Equal(-500m, kp.Rows[0]["差额"]);
            Set(form, "txtCode_kj", "B1");
            Click(form, "btnSearch_kp");
            Assert.Empty(((DataTable)Find<DataGridView>(form, "dgyblls").DataSource).Rows.Cast<DataRow>());
            form.Close();
        }
    
        /// <summary>One e-port export declaration of the enterprise 0000000001 with one goods item.</summary>
        const string Declaration = "<DecMessage><DecHead><EntryId>{0}</EntryId><IEFlag>E</IEFlag><IEDate>{1}</IEDate><TradeCode>0000000001</TradeCode></DecHead>"
            + "<DecLists><DecList><GNo>1</GNo><CodeTS>6403990000</CodeTS><GName>皮鞋</GName><GUnit>025</GUnit><GQty>100</GQty><DeclTotal>1500.5</DeclTotal><TradeCurr>502</TradeCurr></DecList></DecLists></DecMessage>";

        [Fact]
        public void CustomsSync_WritesTheDeclarationsOfTheRange_AndEndsInTheMessageWhenTheServiceIsDown()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // Two declarations, dated 15 January and 15 February 2025; only the January one is
            // expected in the search.
            File.WriteAllText(Path.Combine(folder, "a.xml"), string.Format(Declaration, "530120250000000001", "20250115"));
            File.WriteAllText(Path.Combine(folder, "b.xml"), string.Format(Declaration, "530120250000000002", "20250215"));
            // The service reads the folder's declarations, and the first line of its standard
            // output gives the address it listens on, which Start stores as URL_HGSJ.
            var psi = new System.Diagnostics.ProcessStartInfo("python3", "\"" + Path.Combine(DataViewTests.Root, "stubs", "customs_data_service.py") + "\" \"" + folder + "\" 0")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            System.Diagnostics.Process server = System.Diagnostics.Process.Start(psi);
            // Reading standard error in the background keeps that pipe from filling up and
            // blocking the service.
            server.BeginErrorReadLine();
            SqliteHelper biz = Start(server.StandardOutput.ReadLine().Replace("listening on ", ""));
            Form form = Open("frmSync_HGSJ");
            // The search runs off the UI thread, so ClickAndWait waits for the hint that starts
            // with 查到.
            Assert.Equal("查到 1 项商品", ClickAndWait(form, "btnSearch", "查到"));
            Click(form, "btnSync");
            // The synced row takes the unit name into jldw_mc, DeclTotal into mylaj, and the month
            // from IEDate 20250115.
            Assert.Equal("双|1500.5|202501", biz.ExecuteScalarString("select jldw_mc || '|' || mylaj || '|' || sbny from ckbgd where bgdh = '530120250000000001'"));
            // With the service stopped, a new search must end in the connection-failure message.
            server.Kill();
            server.WaitForExit();
            Assert.StartsWith("连接海关数据服务失败", ClickAndWait(form, "btnSearch", "连接"));
            form.Close();
        }
    
        /// <summary>
        /// Invokes a private instance method by name; GetMethod returns null for an unknown name,
        /// so a misspelt method fails with a NullReferenceException.
        /// </summary>
        static object Call(Form form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void InvoiceTools_QueryShowAndExportImportByRange_AndRefuseReversedRanges()
        {
            SqliteHelper biz = Start();
            Declarations(biz);
            Form query = Open("frm_PJ_FPCX");
            Click(query, "button1");
            DataGridView list = Find<DataGridView>(query, "dgv_datalist");
            Assert.Equal(2, list.Rows.Count);
            // Moving the current cell to the second row fills the detail boxes with that record,
            // F002 and B200.
            list.CurrentCell = list.Rows[1].Cells[0];
            Assert.Equal("F002", Find<TextBox>(query, "textBox1").Text);
            Assert.Equal("B200", Find<TextBox>(query, "textBox2").Text);
            Find<CheckBox>(query, "checkBox1").Checked = true;
            // With the range filter on, F9 to F1 is a reversed range and the query is refused.
            Set(query, "textBox27", "F9");
            Set(query, "textBox28", "F1");
            Click(query, "button1");
            Assert.Equal("起始发票号不能大于截止发票号", Hint(query));
            query.Close();

            Form dc = Open("frm_FPDC");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            // SetFile supplies the workbook path that both the export and the import use.
            Call(dc, "SetFile", file);
            Set(dc, "txtBegin", "F001");
            Click(dc, "btnImport");
            Assert.StartsWith("已导出 1 行", Hint(dc));
            biz.ExecuteNonQuery("delete from ckbgd");
            // dpID item 1 switches the screen to import, which reads back the F001 row deleted
            // from ckbgd just before.
            Find<ComboBox>(dc, "dpID").SelectedIndex = 1;
            Click(dc, "btnImport");
            // The hint counts rows in the file, rows inside the range and rows imported: 1, 1 and
            // 1.
            Assert.Equal("文件 1 行，范围内 1 行，导入 1 行", Hint(dc));
            Assert.Equal("B100|1000", biz.ExecuteScalarString("select bgdh || '|' || mylaj from ckbgd where ckfph = 'F001'"));
            Set(dc, "txtBegin", "F009");
            Set(dc, "txtEnd", "F001");
            Click(dc, "btnImport");
            Assert.Equal("请填写发票号范围，且起始号不能大于截止号", Hint(dc));
            dc.Close();

            Form sc = Open("frm_SCMSCK");
            Click(sc, "button1");
            // Only F001 is left after the delete and reimport, so there is 1 invoice with 1 item.
            Assert.Equal("发票 1 张，商品 1 项", Hint(sc));
            sc.Close();
        }

        [Fact]
        public void InvoiceFiles_GenerateAndSave_AndWriteOneFilingXmlPerInvoice()
        {
            SqliteHelper biz = Start();
            Declarations(biz);
            Form gen = Open("frm_FPSCBQ");
            Click(gen, "button1");
            // Both seeded invoices, each with one goods item.
            Assert.Equal("发票 2 张，商品 2 项", Hint(gen));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Call(gen, "Save", file);
            DataSet saved = new DataSet();
            saved.ReadXml(file);
            // Save writes the result as DataSet XML, and its fpmx table must hold the 2 detail
            // rows.
            Assert.Equal(2, saved.Tables["fpmx"].Rows.Count);
            gen.Close();

            Form xml = Open("frm_GenerateXml");
            Click(xml, "button1");
            Find<CheckBox>(xml, "checkBox1").Checked = true;
            ClickAndWait(xml, "button2", "写出");
            // The output folder is read from the screen's private field to check where the files
            // went.
            string folder = (string)typeof(Sky.Tax.Extend.Client.SJZL.frm_GenerateXml).GetField("_outputFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(xml);
            Assert.Equal("写出 2 个 XML 文件到 " + folder, Hint(xml));
            // Files are named by invoice number, and F002.xml carries the G2 goods name as an spmc
            // attribute.
            Assert.Contains("spmc=\"鞋\"", File.ReadAllText(Path.Combine(folder, "F002.xml")));
            xml.Close();
        }
    
        /// <summary>Clicks a button of a screen whose work ends on a worker thread, and waits for the hint it ends with.</summary>
        static string ClickAndWait(Form form, string button, string hintStart)
        {
            Click(form, button);
            // Pumps messages for at most 300 × 20 ms, about 6 seconds. A null hint counts as
            // empty, and on timeout the last hint is returned for the caller's assertion to fail
            // on.
            for (int i = 0; i < 300 && !(Hint(form) ?? "").StartsWith(hintStart); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return Hint(form);
        }

        [Fact]
        public void ScratchTickets_ByInvoiceRangeOnAWorkerThread_AndUnscratch()
        {
            SqliteHelper biz = Start();
            Declarations(biz);
            Form form = Open("frmScratchedTicketProcess");
            // F009 to F001 is a reversed range and is refused.
            Set(form, "maskedTextBox1", "F009");
            Set(form, "maskedTextBox2", "F001");
            Click(form, "button1");
            Assert.Equal("请填写出口发票号范围，且起始号不能大于截止号", Hint(form));
            Set(form, "maskedTextBox1", "F001");
            Set(form, "maskedTextBox2", "F002");
            Click(form, "button1");
            Assert.Equal(2, Find<DataGridView>(form, "dgvBgd").Rows.Count);
            // With checkBox1 ticked, both listed records are scratched.
            Find<CheckBox>(form, "checkBox1").Checked = true;
            Assert.StartsWith("已刮销 2 项", ClickAndWait(form, "button2", "已刮销"));
            Assert.Equal("2", biz.ExecuteScalarString("select count(*) from invoicescratch"));
            form.Close();

            Form undo = Open("frmScratchedTicketProcess_Unscratch");
            Set(undo, "maskedTextBox1", "F002");
            Click(undo, "button1");
            Find<CheckBox>(undo, "checkBox1").Checked = true;
            Assert.StartsWith("已取消刮销 1 项", ClickAndWait(undo, "button3", "已取消"));
            // Unscratching F002 leaves only F001 in invoicescratch.
            Assert.Equal("F001", biz.ExecuteScalarString("select group_concat(invoice) from invoicescratch"));
            undo.Close();

            Form dzqq = Open("frmScratchedTicketProcess_DZQQ");
            Set(dzqq, "textBox1", "B2");
            Set(dzqq, "textBox2", "K9");
            Set(dzqq, "textBox3", "DZ");
            Set(dzqq, "textBox4", "5");
            Click(dzqq, "button1");
            Find<CheckBox>(dzqq, "checkBox1").Checked = true;
            ClickAndWait(dzqq, "button2", "已刮销");
            // The expected scratch number joins textBox3 and textBox4, with 5 written as 005, and
            // textBox2 becomes the scratch code.
            Assert.Equal("DZ005|K9", biz.ExecuteScalarString("select scratchno || '|' || scratchcode from invoicescratch where invoice = 'F002'"));
            dzqq.Close();
        }

        [Fact]
        public void ScratchForms_ScratchTheMonthsCompleteRecords_AndApplyTheIncompleteOnes()
        {
            SqliteHelper biz = Start();
            Declarations(biz);
            // c3 has no bgdh and no purchase row. The scratch screen handles only G1 and G2, and
            // c3 is left for the apply screen.
            biz.ExecuteNonQuery("insert into ckbgd (id, sbxh, glh, ckfph, spdm, mylaj, sbny, pc) values ('c3', 3, 'G3', 'F003', '3333333333', 10, '202501', '1')");
            Form form = Open("frmYBZKJ_DZQQ");
            Find<CheckBox>(form, "chkAll").Checked = true;
            Click(form, "btnScratch");
            Assert.Equal("已处理 2 项", Hint(form));
            Assert.Equal(2, Find<DataGridView>(form, "dgvScratched").Rows.Count);
            form.Close();

            Form apply = Open("Extend_frmSC_TSSB_DZBQ_CJ0");
            Assert.Equal(1, Find<DataGridView>(apply, "dgvUnScratched").Rows.Count);
            Find<CheckBox>(apply, "chkAll").Checked = true;
            Find<NumericUpDown>(apply, "numPC").Value = 2;
            Click(apply, "btnScratch");
            // The apply row takes the running month, the batch from numPC and c3's item number 3.
            Assert.Equal("202501|2|3", biz.ExecuteScalarString("select sbny || '|' || pc || '|' || sbxh from sc_tssb_dzbq_cj0"));
            apply.Close();
        }
    
        [Fact]
        public void DeclarationDataByPermission_ListsTheUsersTables_AndKeepsTheLicensedPartsClosed()
        {
            SqliteHelper biz = Start();
            // Logging in as admin decides which tables comboBox1 offers.
            TaxRunning.Global.Login("admin", "系统管理员");
            Declarations(biz);
            Form form = Open("frmSBSJGL");
            ComboBox tables = Find<ComboBox>(form, "comboBox1");
            // Single throws unless exactly one entry reads 出口报关单(ckbgd).
            tables.SelectedItem = tables.Items.Cast<object>().Single(i => i.ToString() == "出口报关单(ckbgd)");
            Assert.Equal("202501", Find<ComboBox>(form, "comboBox2").Text);
            Click(form, "button1");
            Assert.Equal("2 行", Hint(form));
            DataGridView master = Find<DataGridView>(form, "dgv_Master");
            master.CurrentCell = master.Rows[1].Cells[0];
            // The slave grid follows the current master row: the second declaration, G2, shows its
            // one purchase, P200.
            Assert.Equal("P200", ((DataRowView)Find<DataGridView>(form, "dgv_Slave").Rows.Cast<DataGridViewRow>().Single().DataBoundItem)["jhpzh"]);
            // Only one tab page and a disabled button2 remain, so the licensed parts stay closed.
            Assert.Single(Find<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
            Assert.False(Find<Button>(form, "button2").Enabled);
            form.Close();
        }
    
        [Fact]
        public void SpecialExplanations_AreSavedPerBatch_AndNeedAType()
        {
            SqliteHelper biz = Start();
            Form form = Open("frmTSYJ_SC");
            DataGridView grid = Find<DataGridView>(form, "dgvData");
            ToolStrip bar = Find<ToolStrip>(form, "toolStrip1");
            bar.Items["tsbAdd"].PerformClick();
            bar.Items["tsbSave"].PerformClick();
            // Saving a row without a tydm is refused, and the hint names the row's position.
            Assert.Equal("第 1 条说明没有选说明类型", Hint(form));
            DataRowView row = (DataRowView)grid.Rows[0].DataBoundItem;
            row["tydm"] = "02";
            row["fplx"] = "01";
            row["bz"] = "来料";
            bar.Items["tsbSave"].PerformClick();
            Assert.Equal("已保存 1 条说明", Hint(form));
            // The saved row takes sbny 202501 from Start, batch 1 and item 1.
            Assert.Equal("202501|1|1|02|01|来料", biz.ExecuteScalarString("select sbny || '|' || pc || '|' || sbxh || '|' || tydm || '|' || fplx || '|' || bz from sc_tsyj"));
            form.Close();
        }

        [Fact]
        public void RefundStatistics_EnteredAndImported_AreSummedPerTaxpayer_AndABadIdIsRefused()
        {
            SqliteHelper biz = Start();
            Form form = Open("frmWM_TSETJ");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            DataTable sheet = new DataTable();
            foreach (string c in new[] { "货品名称", "税率", "计税金额合计" }) sheet.Columns.Add(c);
            sheet.Rows.Add("布", "0.13", "1000");
            sheet.Rows.Add("鞋", "0.13", "500");
            new ExcelHelper_NPOI().ExportDataTableToExcel(sheet, file);
            // Input is private and is invoked by reflection to read the workbook; its two rows
            // become the detail lines.
            form.GetType().GetMethod("Input", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
            Set(form, "txtNsrsbh", "1234");
            Click(form, "btnSave");
            // 1234 has 4 characters, under the 15 to 20 the rule needs.
            Assert.Equal("申报数据校验：纳税人识别号须为15至20位字母或数字", Hint(form));
            Set(form, "txtNsrsbh", "91110000123456789X");
            Set(form, "txtKhxm", "某外贸公司");
            Click(form, "btnSave");
            Assert.Equal("已保存 2 行明细", Hint(form));
            DataRowView sum = (DataRowView)Find<DataGridView>(form, "dgSummary").Rows[0].DataBoundItem;
            // The summary counts both rows and adds their amounts: 1000 + 500 = 1500.
            Assert.Equal("2|1500", sum["fpzs"] + "|" + sum["fpzje"]);
            form.Close();
        }
    }
}
