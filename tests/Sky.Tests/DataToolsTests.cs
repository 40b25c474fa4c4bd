/*
 * Tests the declaration data tools of Sky.Tax.Client.SJCL: moving rows between batches, the change
 * list and its adjustment dialog, confirming captured data, and importing old-version data. Each
 * test builds databases with this area's SQL files, seeds rows, and opens a screen by permid
 * through DataViewTests.OpenForm. It drives modal dialogs with WithDialog, reads the corner
 * message with Hint, and closes the form in finally so that a failed assertion does not leave it
 * open. Private event handlers that have no button are invoked through Raise.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Client;
using Sky.Tax.Client.SJCL;
using Sky.Tax.SysPermHelper;
using Xunit;

namespace Sky.Tests
{
    /// <summary>Declaration data tools: move to another batch, change lists, confirm captured data, old-version import.</summary>
    public class DataToolsTests
    {
        /// <summary>The databases as the client's build makes them, with this area's SQL files.</summary>
        static SqliteHelper Start()
        {
            // SJCL_Tools adds this area's sysperm rows to the system database and its tables to
            // the business database.
            return DataViewTests.Start("Sky.Tax.Client/db/SJCL_Tools.SysPerm.sql", "Sky.Tax.Client/db/SJCL_Tools.TaxMaster.sql");
        }

        /// <summary>Calls a form's own event handler.</summary>
        static void Raise(Form form, string handler, EventArgs e)
        {
            // Handlers are private instance methods with the usual (sender, e) signature, so the
            // form itself is passed as the sender.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
        }

        [Fact]
        public void ChangeList_ListsABatch_AndAdjustsTheChangedFieldWithACodeChosenFromTheCodeList()
        {
            SqliteHelper biz = Start();
            // Code 01 is the only row in the system database's code list, so choosing from that
            // list selects 01.
            SysDBHelper.DbHelper.ExecuteNonQuery("insert into dm_tssh_yd values ('01', '报关单号有误')");
            biz.ExecuteNonQuery("insert into sc_tssb_dzqq (sbny, pc, sbxh, hgqydm, bgdh) values ('202501', '001', 1, '0000000001', '111')");
            // The change row points at sc_tssb_dzqq.bgdh with an empty yddm, which is why the
            // first save has no code.
            biz.ExecuteNonQuery("insert into tssh_yd (sbny, pc, sbxh, hgqydm, tablename, colname, yddm) values ('202501', '001', 1, '0000000001', 'sc_tssb_dzqq', 'bgdh', '')");
            Form form = DataViewTests.OpenForm("frmYDLB");
            try
            {
                // The batch box preselects 001, the only batch seeded.
                Assert.Equal("001", DataViewTests.Find<ComboBox>(form, "skyComboBox_PC").Text);
                Assert.Equal(1, DataViewTests.Find<DataGridView>(form, "skyDataGridView_YD").Rows.Count);
                // Double-clicking the row opens frmYDTZ modally; WithDialog drives it from its
                // timer while the click waits.
                DataViewTests.WithDialog<frmYDTZ>(() => Raise(form, "skyDataGridView_YD_CellDoubleClick", new DataGridViewCellEventArgs(0, 0)), tz =>
                {
                    DataViewTests.Find<TextBox>(tz, "ctr_sc_tssb_dzqq__bgdh").Text = "222";
                    DataViewTests.Click(tz, "skyButtonSave");
                    // A save without a chosen code is refused with a hint and does not close the
                    // dialog.
                    Assert.Equal("请双击选择异动代码。", DataViewTests.Hint(tz));
                    DataViewTests.WithDialog<frmShowYDDM>(() => Raise(tz, "skyTextBoxYD_DoubleClick", EventArgs.Empty), dm => DataViewTests.Click(dm, "btn_OK"));
                    DataViewTests.Click(tz, "skyButtonSave");
                });
                Assert.Equal("222", biz.ExecuteScalarString("select bgdh from sc_tssb_dzqq"));
                Assert.Equal("01", biz.ExecuteScalarString("select yddm from tssh_yd"));
                // The list's description box shows the code followed by its text from dm_tssh_yd.
                Assert.Equal("01 报关单号有误", DataViewTests.Find<TextBox>(form, "skyTextBox_YDMS").Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ChangeListMove_MovesAMonthsBatchToATargetBatchOfTheCurrentMonth_AndRefusesTheSameBatch()
        {
            SqliteHelper biz = Start();
            // Both change rows are in month 202412, batch 001, which differs from the filing month
            // 202501 set by Start.
            biz.ExecuteNonQuery("insert into tssh_yd (sbny, pc, sbxh, hgqydm, tablename, colname, yddm) values ('202412', '001', 1, '0000000001', 'sc_tssb_dzqq', 'bgdh', '01'), ('202412', '001', 2, '0000000001', 'sc_tssb_dzqq', 'bgdh', '01')");
            Form form = DataViewTests.OpenForm("frmYDLBZY");
            try
            {
                Assert.Equal(2, DataViewTests.Find<DataGridView>(form, "skyDataGridView_YD").Rows.Count);
                DataViewTests.Click(form, "skyButton_Move");
                // With no target entered, the move is refused and the message asks for a batch
                // other than the listed one.
                Assert.Equal("请输入与所列批次不同的目标批次。", DataViewTests.Find<Label>(form, "Label_msg").Text);
                DataViewTests.Find<TextBox>(form, "txt_Target_PC").Text = "005";
                DataViewTests.Click(form, "skyButton_Move");
                // Both rows move into the current month 202501 under target batch 005.
                Assert.Equal("2", biz.ExecuteScalarString("select count(*) from tssh_yd where sbny = '202501' and pc = '005'"));
                Assert.Equal("202501", DataViewTests.Find<ComboBox>(form, "skyComboBox_SBNY").Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ConfirmCapturedData_WritesTheChosenDeclarationsWithFobLessTheApportionedCharges_AndRefusesATakenNumber()
        {
            SqliteHelper biz = Start();
            // The capture connection string is set to a new SQLite file. NewDb joins the Catch.sql
            // text and the insert into one batch, which seeds B1 and B2 in ckbgd.
            new Sky.Framework.AppSettings().SetValue("CatchGlobalConnectionString", DataViewTests.NewDb(File.ReadAllText(Path.Combine(DataViewTests.Root, "Sky.Tax.Client/db/SJCL_Tools.Catch.sql")),
                "insert into ckbgd values ('202501', '01', 'B1', '2025-01-03', 100), ('202501', '01', 'B2', '2025-01-04', 300)"));
            // B1 is already in sc_tssb_dzqq (month 202412, batch 009), so applying for it again
            // must be refused.
            biz.ExecuteNonQuery("insert into sc_tssb_dzqq (sbny, pc, sbxh, hgqydm, bgdh) values ('202412', '009', 1, '0000000001', 'B1')");
            Form form = DataViewTests.OpenForm("frmSC_QRMDTSJ");
            try
            {
                DataViewTests.Find<CheckBox>(form, "checkBox_checkAll").Checked = true;
                DataViewTests.Click(form, "btn_CjNotSq");
                DataViewTests.Find<ComboBox>(form, "skyComboBoxTargetPC").Text = "001";
                DataViewTests.Click(form, "btn_sq");
                Assert.Equal("报关单号 B1 已申请过。", DataViewTests.Hint(form));
                // The refusal writes nothing for batch 001, not even B2, which was also checked.
                Assert.Equal("0", biz.ExecuteScalarString("select count(*) from sc_tssb_dzqq where pc = '001'"));

                // Filtering to B2 leaves only the number that has not been applied for yet.
                DataViewTests.Find<TextBox>(form, "txt_DzValue").Text = "B2";
                DataViewTests.Click(form, "btn_CjNotSq");
                DataViewTests.WithDialog<frmFTYBY>(() => DataViewTests.Click(form, "btn_ftyby"), ft =>
                {
                    DataViewTests.Find<TextBox>(ft, "txt_ybyje").Text = "12.5";
                    DataViewTests.Click(ft, "btn_OK");
                });
                DataViewTests.Click(form, "btn_sq");
                DataRow row = biz.ExecuteDatarow("select * from sc_tssb_dzqq where pc = '001'");
                // fob is 300, B2's amount in ckbgd, less the 12.5 apportioned, which gives 287.5;
                // sbny is the current month and sbxh is 1 as the first row in batch 001.
                Assert.Equal(new object[] { "202501", 1L, "B2", 287.5m }, new object[] { row["sbny"], Convert.ToInt64(row["sbxh"]), row["bgdh"], Convert.ToDecimal(row["fob"]) });
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void OldToNew_RefusesAMissingFile_AndImportsTheFilteredOldRowsOverTheMonth()
        {
            SqliteHelper biz = Start();
            biz.ExecuteNonQuery("insert into sc_tssb_dzqq (sbny, pc, sbxh, hgqydm, bgdh) values ('202501', '001', 1, '0000000001', 'NEW'), ('202412', '001', 1, '0000000001', 'KEPT')");
            string old = DataViewTests.NewDb("create table sc_tssb_dzqq (sbym varchar(6), pc varchar(10), sbxh int, hgqydm varchar(10), tsjgdm varchar(10), bgdh varchar(100))",
                "insert into sc_tssb_dzqq values ('202501', '001', 1, '0000000001', 'T1', 'A1'), ('202501', '001', 2, '0000000001', 'T2', 'A2'), ('202412', '001', 1, '0000000001', 'T1', 'A3')");
            Form form = DataViewTests.OpenForm("frmOldToNew");
            try
            {
                // GetTempFileName's file exists, but the same path with ".mdb" added does not, so
                // the import is refused.
                DataViewTests.Find<TextBox>(form, "tbFileName").Text = old + ".mdb";
                DataViewTests.Click(form, "btnImport");
                Assert.Equal("请选择存在的 Access 数据库文件。", DataViewTests.Hint(form));
            }
            finally
            {
                form.Close();
            }
            // The Converter runs directly on the SQLite copy of the old tables, limited to one
            // hgqydm, Tsjgdm T1 and Sbym 202501.
            Sky.OldToNew.Converter converter = new Sky.OldToNew.Converter(Sky.Framework.DatabaseType.Sqlite, "Data Source=" + old) { Hgqydm = "0000000001", Tsjgdm = "T1", Sbym = "202501" };
            // Only A1 matches all three filters: A2 has T2 and A3 is in 202412. The result is 1,
            // and no errors are recorded.
            Assert.Equal(1, converter.Convert(true));
            Assert.Empty(converter.Errors);
            // 202501's NEW row is replaced by A1, while the 202412 KEPT row outside the month
            // stays; both are left with delstatus 0.
            Assert.Equal("202412 KEPT 0,202501 A1 0", string.Join(",", biz.ExecuteDatatable("select sbny || ' ' || bgdh || ' ' || delstatus from sc_tssb_dzqq order by sbny").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void MoveData_FromTheDataEntryMenu_MovesTheCurrentRow_AndRefusesAnEmptyBatch()
        {
            SqliteHelper biz = Start();
            biz.ExecuteNonQuery("insert into dz_baht_tssb (sbny, pc, sbxh, hgqydm) values ('202501', '001', 1, '0000000001'), ('202501', '001', 2, '0000000001'), ('202501', '003', 1, '0000000001')");
            FrmDataView form = DataViewTests.Open("frmDZ_BAHT_TSSB");
            try
            {
                // SQLite's built-in rowid identifies the current row so that its delstatus can be
                // checked after the move.
                long rowid = Convert.ToInt64(form.CurrentRow["rowid"]);
                // The context menu sits in FrmDataView's private CMStrip field, so it is read by
                // reflection.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(FrmDataView).GetField("CMStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                DataViewTests.WithDialog<frmMoveData>(() => menu.Items["CMStrip_Move"].PerformClick(), dialog =>
                {
                    DataViewTests.Click(dialog, "skyButton_OK");
                    // OK with no batch chosen is refused and keeps the dialog open for a second
                    // try.
                    Assert.Equal("请选择或输入目标批次。", DataViewTests.Find<Label>(dialog, "Label_msg").Text);
                    DataViewTests.Find<ComboBox>(dialog, "skyComboBox_PC").Text = "003";
                    DataViewTests.Click(dialog, "skyButton_OK");
                });
                // The moved row stays at its old place with delstatus 1.
                Assert.Equal("1", biz.ExecuteScalarString("select delstatus from dz_baht_tssb where rowid = " + rowid));
                // The copy in batch 003 gets sbxh 2, following the sbxh 1 already there.
                Assert.Equal("2", biz.ExecuteScalarString("select max(sbxh) from dz_baht_tssb where pc = '003' and delstatus = 0"));
                Assert.Equal("003", form.PC);
                // The view switches to batch 003 and shows its two rows.
                Assert.Equal(2, form.DataList.Rows.Count);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
