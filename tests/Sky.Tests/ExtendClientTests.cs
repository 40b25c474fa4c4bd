/*
 * Drives the extend client's settings, maintenance and import screens the way a user would. Start
 * builds the system and business SQLite databases from the repository's scripts and sets the
 * running month and enterprise. Open creates a screen from its sysperm row, and Find, Set and
 * Click work its controls by name. Results are checked through the hint that Hint reads by
 * reflection, through labels and grids, and through rows queried straight from the databases. Each
 * test calls Start first, because Open and every screen read the global state it sets.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.Extend.Client;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Xunit;

namespace Sky.Tests
{
    /// <summary>The extend client's (005) screens, opened from their menu rows.</summary>
    public class ExtendClientTests
    {
        /// <summary>System and business databases as the client's build makes them (customsUrl: the customs data service's address), the running environment, enterprise and month.</summary>
        internal static SqliteHelper Start(string customsUrl = null)
        {
            // Every later step, including Open's sysperm query, runs against this helper, so it
            // must be set first.
            SysDBHelper.SetDbHelper(DataViewTests.Db("Sky.Startup_Single/db/SysPerm.sql", "Sky.Tax.Client/db/DataView.SysPerm.sql",
                "Sky.Tax.Extend.Client/db/Extend.SysPerm.sql", "Sky.Tax.Extend.Client/db/ExtendTools.SysPerm.sql"));
            // The URL_HGSJ setting is replaced only when an address is passed, so the customs sync
            // screen talks to the test's own service.
            if (customsUrl != null)
                SysDBHelper.DbHelper.ExecuteNonQuery("update categoryvalue set itemvalue = '" + customsUrl + "' where itemkey = 'URL_HGSJ'");
            TaxRunning.Initial(0, null, VersionType.和畅证券版系统);
            // The business database is a new path from DataViewTests.NewDb. The scripts below fill
            // it in listed order, and it then becomes the runtime's business connection.
            string path = DataViewTests.NewDb();
            SqliteHelper biz = new SqliteHelper(path);
            foreach (string f in new[] { "Sky.Startup_Single/db/TaxMaster.sql", "Sky.Tax.Client/db/DataView.TaxMaster.sql", "Sky.Tax.Client/db/SJCJ_More.TaxMaster.sql", "Sky.Tax.Extend.Client/db/Extend.TaxMaster.sql", "Sky.Tax.Extend.Client/db/ExtendTools.TaxMaster.sql" })
                biz.ExecuteNonQuery(File.ReadAllText(Path.Combine(DataViewTests.Root, f)));
            TaxRunning.Global.SetBizSqlHelper(biz);
            TaxRunning.Global.SetGlobalConnectionString(path);
            // Screens stamp and filter by this month and enterprise code: the file import stores
            // sbny 202501, and the arrange test renumbers only 202501 rows.
            TaxRunning.Global.UserSetting.SBNY = "202501";
            TaxRunning.Global.UserSetting.HGQYDM = "0000000001";
            return biz;
        }

        /// <summary>The screen of a menu row, made the way the main window makes it (class by name, the row as Perm), and shown.</summary>
        internal static Form Open(string permId)
        {
            // Rows[0] throws when permId has no sysperm row, so a misspelt id fails here rather
            // than inside the screen.
            TaxPerm perm = new TaxPerm(SysDBHelper.DbHelper.ExecuteDatatable("select * from sysperm where permid = '" + permId + "'").Rows[0]);
            Assert.Equal("Sky.Tax.Extend.Client.dll", perm.AssemblyFile);
            // CreateInstance looks the class name up case-sensitively in the assembly holding
            // frmImport and returns null when the class is absent, which then fails when Perm is
            // set.
            Form form = (Form)typeof(frmImport).Assembly.CreateInstance(perm.ClassName, false);
            ((IForm)form).Perm = perm;
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches all nested controls; Single throws unless exactly one control has the name, and
        /// the cast throws if that control is of another type.
        /// </summary>
        internal static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static void Set(Control form, string name, string text)
        {
            Find<Control>(form, name).Text = text;
        }

        internal static void Click(Control form, string button)
        {
            // PerformClick runs the Click handlers synchronously; work a screen hands to a worker
            // thread needs ClickAndWait instead.
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>The text of the hint the form slid out last (ShowMessage).</summary>
        internal static string Hint(Form form)
        {
            // Walks up from the screen's own class because GetField with NonPublic does not return
            // private fields declared on a base class; the first class declaring _hintLabel wins.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField("_hintLabel", BindingFlags.NonPublic | BindingFlags.Instance);
                // A screen that has shown no hint yet may hold null here, and that is returned as
                // null.
                if (f != null) return f.GetValue(form) == null ? null : ((Label)f.GetValue(form)).Text;
            }
            return null;
        }

        static string Temp(string ext, string text)
        {
            // A GUID name keeps runs apart; the file is left in place after the test.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void Settings_AreSavedAndReadBack_AndBadEntriesRefused()
        {
            SqliteHelper biz = Start();
            Form form = Open("FrmSysConfig");
            // BAK is the seeded backup folder name, and it stays in xt_common after the refused
            // save below.
            Assert.Equal("BAK", Find<TextBox>(form, "txtBAK").Text);
            // The temp folder holds no taxmaster.db, so saving must be refused with a hint and
            // nothing written.
            Set(form, "txtDATA", Path.GetTempPath());
            Set(form, "txtBAK", "backup");
            Click(form, "btn_OK");
            Assert.Equal("数据目录下没有业务数据库taxmaster.db", Hint(form));
            Assert.Equal("BAK", SysDBHelper.DbHelper.ExecuteScalarString("select bak from xt_common"));
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // An empty file is enough, since the check only needs taxmaster.db to exist in the
            // data folder.
            File.WriteAllText(Path.Combine(dir, "taxmaster.db"), "");
            Set(form, "txtDATA", dir);
            Click(form, "btn_OK");
            // A successful save closes the dialog with OK; reopening then reads the stored backup
            // name.
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form = Open("FrmSysConfig");
            Assert.Equal("backup", Find<TextBox>(form, "txtBAK").Text);
            form.Close();

            form = Open("frmDYConfig");
            Set(form, "txtCpdm_kh", "KH01");
            Set(form, "txtMs_xjs", "2");
            Click(form, "btnOk");
            // A second instance is opened to read back what the first one saved.
            form = Open("frmDYConfig");
            Assert.Equal(new[] { "KH01", "2" }, new[] { Find<TextBox>(form, "txtCpdm_kh").Text, Find<TextBox>(form, "txtMs_xjs").Text });
            form.Close();

            form = Open("frmQTConfig");
            Find<RadioButton>(form, "radioButton2").Checked = true;
            Find<RadioButton>(form, "radioButton9").Checked = true;
            Set(form, "textBox1", "30");
            Click(form, "button1");
            form = Open("frmQTConfig");
            // radioButton1 must come back unchecked, so the reopened screen restores the saved
            // choice instead of its default.
            Assert.True(Find<RadioButton>(form, "radioButton2").Checked && Find<RadioButton>(form, "radioButton9").Checked && !Find<RadioButton>(form, "radioButton1").Checked);
            Assert.Equal("30", Find<TextBox>(form, "textBox1").Text);
            form.Close();

            form = Open("frmRateSetting");
            Set(form, "ctr_1__sl", "0.13");
            // One bad month blocks the whole save: the hint names month 2 and monthrate stays
            // empty.
            Set(form, "ctr_2__sl", "abc");
            Click(form, "btnOk");
            Assert.StartsWith("2月税率", Hint(form));
            Assert.Equal(0, biz.DataRowCount("monthrate", ""));
            Set(form, "ctr_2__sl", "0.09");
            Set(form, "txtHdslSet", "0.17");
            Find<ComboBox>(form, "cmbPriceType").SelectedItem = "CIF";
            Click(form, "btnOk");
            // A valid save writes one monthrate row for each of the 12 months, with month 2 at the
            // 0.09 just entered.
            Assert.Equal(12, biz.DataRowCount("monthrate", ""));
            Assert.Equal(0.09m, Convert.ToDecimal(biz.ExecuteScalar("select sl from monthrate where yf = 2")));
            form.Close();
            form = Open("frmRateSetting");
            Assert.Equal(new[] { "0.13", "CIF", "0.17" }, new[] { Find<Control>(form, "ctr_1__sl").Text, Find<ComboBox>(form, "cmbPriceType").Text, Find<Control>(form, "txtHdslSet").Text });
            form.Close();

            form = Open("frmOtherBasicSetting");
            Find<RadioButton>(form, "rdo_Now_HisNew").Checked = true;
            Set(form, "txtjsscount", "5");
            Click(form, "btnOk");
            form.Close();
            form = Open("frmOtherBasicSetting");
            Assert.True(Find<RadioButton>(form, "rdo_Now_HisNew").Checked);
            Assert.Equal("5", Find<TextBox>(form, "txtjsscount").Text);
            form.Close();
        }

        [Fact]
        public void ListenDB_ChecksTheAddress_AndReportsAFailedConnection()
        {
            Start();
            Form form = Open("frmListenDBConfig");
            // 300 is not a valid IPv4 octet, so the address check fails before any connection is
            // tried.
            Set(form, "tb_IP", "127.0.0.300");
            Click(form, "btnTestDBConnect");
            Assert.Equal("服务器IP不正确", Hint(form));
            Set(form, "tb_IP", "127.0.0.1");
            // No database is expected to listen on port 1 of the local host, so the test reports a
            // connection failure.
            Set(form, "tb_Port", "1");
            Set(form, "tb_UserName", "sa");
            Click(form, "btnTestDBConnect");
            Assert.StartsWith("数据库连接失败：", Hint(form));
            // Creating the listen database stays refused after a failed test; only a passed
            // connection test allows it.
            Click(form, "btnCreateNewListenDB");
            Assert.Equal("请先测试数据库连接", Hint(form));
            form.Close();
        }

        [Fact]
        public void SupplierUnits_AddChangeDelete_AndGoodsCodeRules()
        {
            SqliteHelper biz = Start();
            Form item = Open("frmGhdwItemConfig");
            Set(item, "txt_KHDM", "C001");
            Set(item, "txt_GHDW", "甲公司");
            Click(item, "btnOk");
            Assert.Equal("甲公司", biz.ExecuteScalarString("select ghdw from xt_ghdw where khdm = 'C001'"));
            item = Open("frmGhdwItemConfig");
            Set(item, "txt_KHDM", "C001");
            Set(item, "txt_GHDW", "乙公司");
            Click(item, "btnOk");
            // A second unit with customer code C001 is refused, whatever its name.
            Assert.Equal("客户代码已存在", Hint(item));
            item.Close();

            Form form = Open("FrmGHDWConfig");
            DataGridView grid = Find<DataGridView>(form, "dataGridView1");
            Assert.Equal("供货单位", grid.Columns["ghdw"].HeaderText);
            ((DataTable)grid.DataSource).Rows[0]["ghdw"] = "丙公司";
            Click(form, "btnSave");
            Assert.Equal("丙公司", biz.ExecuteScalarString("select ghdw from xt_ghdw"));
            // With one row in the grid, btnDelete must leave xt_ghdw empty.
            Click(form, "btnDelete");
            Assert.Equal(0, biz.DataRowCount("xt_ghdw", ""));
            form.Close();

            form = Open("frmSPGZPZ");
            ToolStrip bar = Find<ToolStrip>(form, "toolStrip1");
            bar.Items["toolStripButtonAdd"].PerformClick();
            DataTable codes = (DataTable)Find<DataGridView>(form, "dataGridView1").DataSource;
            codes.Rows[0]["spdm"] = "12345";
            bar.Items["toolStripButtonSave"].PerformClick();
            // Goods codes must be 10 digits: the 5-digit 12345 is refused with the code in the
            // hint, and 8501100010 is accepted.
            Assert.Equal("商品代码须为10位数字：12345", Hint(form));
            codes.Rows[0]["spdm"] = "8501100010";
            codes.Rows[0]["spmc"] = "电动机";
            bar.Items["toolStripButtonSave"].PerformClick();
            Assert.Equal("电动机", biz.ExecuteScalarString("select spmc from fl_hgspdm where spdm = '8501100010'"));
            form.Close();
        }

        [Fact]
        public void FileImport_WritesGoodRows_AndReportsBadOnes()
        {
            SqliteHelper biz = Start();
            Form form = Open("frmImport_ckbnshsbbSc");
            Set(form, "txtFileName", Temp(".txt", "批次\t申报序号\n001\t1\n001\tabc\n"));
            Click(form, "btnImport");
            // The header row is not counted: there are two data rows, and the second fails because
            // abc is not an integer for 申报序号.
            Assert.Equal("共2行，导入1行；第2行:申报序号应为整数", Find<Label>(form, "lblResult").Text);
            // The stored row takes sbny from the running month set in Start, not from the file.
            Assert.Equal("202501|001|1", biz.ExecuteScalarString("select sbny || '|' || pc || '|' || sbxh from sc_qy_ckbnshsbb"));

            string xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            // The Excel headers use the column names pc and sbxh directly. The batch cell is text,
            // so 002 keeps its leading zeros, while sbxh is the number 7.
            sheet.CreateRow(0).CreateCell(0).SetCellValue("pc");
            sheet.GetRow(0).CreateCell(1).SetCellValue("sbxh");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("002");
            sheet.GetRow(1).CreateCell(1).SetCellValue(7);
            using (FileStream fs = File.Create(xls)) book.Write(fs);
            form.Close();
            form = Open("frmImport_Lajcy_Ts");
            Set(form, "txtFileName", xls);
            Click(form, "btnImport");
            Assert.Equal("共1行，导入1行", Find<Label>(form, "lblResult").Text);
            Assert.Equal("002|7", biz.ExecuteScalarString("select pc || '|' || sbxh from laj_cyyysb_wmts"));
            form.Close();
        }

        [Fact]
        public void InterfaceImport_ValidatesEachRecord_AndWritesOnlyAValidFile()
        {
            SqliteHelper biz = Start();
            Form form = Open("frmImportInterface");
            Set(form, "textBox1", Temp(".json", "{\"CKDatas\":[{\"Glh\":\"G1\",\"Sbxh\":\"1\",\"Sbny\":\"202501\",\"Bgdh\":\"B1\",\"Dlzmh\":\"D1\",\"Cksl\":2.5}],"
                + "\"JHDatas\":[{\"Glh\":\"G2\",\"Sbxh\":\"x\",\"Sbny\":\"202501\"}]}"));
            Click(form, "btnEmport");
            Assert.Equal("校验未通过，数据未导入", Hint(form));
            DataTable result = (DataTable)Find<DataGridView>(form, "dataGridView1").DataSource;
            // The grid has one row per error, in this order; the non-integer Sbxh x yields both
            // the integer message and the empty-item message.
            Assert.Equal(new[] { "出口报关单|G1|报关单号和代理证明号不能同时存在", "进货报关单|G2|商品项号应为整数", "进货报关单|G2|商品项号不能为空" },
                result.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2]));
            // Nothing is written while any record fails.
            Assert.Equal(0, biz.DataRowCount("ckbgd", ""));

            // In the valid file, G1 keeps only Bgdh, and G2 has an integer Sbxh and a name with an
            // apostrophe.
            Set(form, "textBox1", Temp(".json", "{\"CKDatas\":[{\"Glh\":\"G1\",\"Sbxh\":\"1\",\"Sbny\":\"202501\",\"Bgdh\":\"B1\",\"Cksl\":2.5}],"
                + "\"JHDatas\":[{\"Glh\":\"G2\",\"Sbxh\":\"3\",\"Sbny\":\"202501\",\"Spmc\":\"O'Neil\"}]}"));
            Click(form, "btnEmport");
            Assert.Equal("导入2条记录", Hint(form));
            // Each imported row gets delstatus 0 and a 36-character id, and Cksl keeps its
            // fraction.
            Assert.Equal("B1|2.5|0|36", biz.ExecuteScalarString("select bgdh || '|' || cksl || '|' || delstatus || '|' || length(id) from ckbgd where glh = 'G1'"));
            // The apostrophe in O'Neil must survive the insert unchanged.
            Assert.Equal("O'Neil", biz.ExecuteScalarString("select spmc from jkbgd where glh = 'G2'"));
            form.Close();
        }

        [Fact]
        public void LajcyArrange_PutsTheMonthsRecordsIntoOneBatch_InOrder()
        {
            SqliteHelper biz = Start();
            // Two January 2025 rows, of batches 002 and 001, and one December 2024 row; only the
            // running month's two should be renumbered.
            biz.ExecuteNonQuery("insert into laj_cyyysb_wmms (sbny, pc, sbxh, hgqydm) values ('202501', '002', 5, '0000000001'), ('202501', '001', 9, '0000000001'), ('202412', '001', 1, '0000000001')");
            Form form = Open("frmLajcy_MsArrage");
            Set(form, "txtPC", "003");
            Set(form, "txtStart", "0");
            Click(form, "btnArrange");
            // Numbering must start at 1 or above; 0 is refused and nothing changes.
            Assert.Equal("起始序号须为正整数", Find<Label>(form, "lblResult").Text);
            Set(form, "txtStart", "1");
            Click(form, "btnArrange");
            Assert.Equal("整理2条记录", Find<Label>(form, "lblResult").Text);
            // The December row keeps 001|1, while both January rows move to batch 003 as items 1
            // and 2.
            Assert.Equal("001|1|202412;003|1|202501;003|2|202501", biz.ExecuteScalarString("select group_concat(pc || '|' || sbxh || '|' || sbny, ';') from (select * from laj_cyyysb_wmms order by sbny, sbxh)"));
            form.Close();
        }
    }
}
