/*
 * Drives the collection screens of Sky.Tax.Client from end to end. Each test builds fresh system
 * and business SQLite databases through DataViewTests.Start with this area's two SQL files, then
 * seeds business rows and opens a screen by its sysperm permid through OpenForm. It then works the
 * screen's controls, which it reaches by name through helpers from the statically imported test
 * classes, and checks both what the screen shows and what reached the database. Start replaces the
 * global database helpers and the user's SBNY and HGQYDM, so every test calls it before opening
 * any form.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Xunit;
using static Sky.Tests.DataViewTests;
using static Sky.Tests.SystemMaintenanceTests;

namespace Sky.Tests
{
    /// <summary>The collection screens (SJCJ bases, frmRDXX, two-view toolbars) and the code lookups they use.</summary>
    public class CollectionScreensTests
    {
        /// <summary>
        /// Start sends each file to the system or the business database by the ".SysPerm." or
        /// ".TaxMaster." in its name, so both paths must keep those markers.
        /// </summary>
        static readonly string[] Sql = { "Sky.Tax.Client/db/SJCJ_More.SysPerm.sql", "Sky.Tax.Client/db/SJCJ_More.TaxMaster.sql" };

        [Fact]
        public void TssbCj_Toolbar_CollectsAnotherMonthIntoTargetBatch_FiltersByBatchAndGlh()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            // All ck rows are in month 202412. Two belong to 0000000001 (G1 in batch 001, G2 in
            // batch 002), and one belongs to 0000000002.
            biz.ExecuteNonQuery("insert into wm_tssb_ck (sbny, pc, sbxh, hgqydm, glh) values ('202412', '001', 1, '0000000001', 'G1'), ('202412', '002', 1, '0000000001', 'G2'), ('202412', '001', 2, '0000000002', 'G3')");
            // The 202412 row is the only jh row that can be collected. The 202501 rows in batches
            // 005 and 006 fill the target list and, with sbxh 1, set where numbering in 005
            // continues.
            biz.ExecuteNonQuery("insert into wm_tssb_jh (sbny, pc, sbxh, hgqydm, glh) values ('202412', '001', 1, '0000000001', 'G1'), ('202501', '005', 1, '0000000001', 'G0'), ('202501', '006', 1, '0000000001', 'G9')");
            using (Form form = OpenForm("frmWM_TSSB_CJ"))
            {
                ToolStripComboBox sbny = Field<ToolStripComboBox>(form, "cb_sbny"), target = Field<ToolStripComboBox>(form, "targetPC");
                ToolStripButton cj = Field<ToolStripButton>(form, "btnCJ");
                // Only 202412 is offered, although wm_tssb_jh also holds 202501 rows. So the month
                // list leaves out the current filing month that Start sets.
                Assert.Equal(new[] { "202412" }, sbny.Items.Cast<string>());
                // The target list holds the batches that the current month 202501 already has in
                // wm_tssb_jh.
                Assert.Equal(new[] { "005", "006" }, target.Items.Cast<string>());

                sbny.SelectedItem = "202412";
                target.Text = "005";
                using (AnswerDialogs()) cj.PerformClick();
                // Both ck rows of 0000000001, from batches 001 and 002, are expected in 005 under
                // 202501 and numbered sbxh 1 and 2.
                Assert.Equal(2, biz.DataRowCount("wm_tssb_ck", "sbny = '202501' and pc = '005' and hgqydm = '0000000001' and sbxh in (1, 2)"));
                // The G1 jh row lands in 005 as sbxh 2, after the G0 row's sbxh 1, so collected
                // rows continue the target batch's numbering.
                Assert.Equal(1, biz.DataRowCount("wm_tssb_jh", "sbny = '202501' and pc = '005' and sbxh = 2 and glh = 'G1'"));

                DataViewControl ck = Find<DataViewControl>(form, "PhileCtrlCK"), jh = Find<DataViewControl>(form, "PhileCtrlJH");
                Assert.Equal(new[] { "005", "005" }, new[] { ck.PC, jh.PC });
                ToolStripComboBox glh = Field<ToolStripComboBox>(form, "toolStripComboBoxGLH");
                // The list starts with an empty entry and then the distinct glh values of the ck
                // rows now in 005 (G1 and G2).
                Assert.Equal(new[] { "", "G1", "G2" }, glh.Items.Cast<string>());
                glh.SelectedItem = "G1";
                // In 005, ck holds G1 and G2 and jh holds G0 and G1, so picking G1 leaves one row
                // in each DefaultView.
                Assert.Equal(new[] { 1, 1 }, new[] { ck.DataList.DefaultView.Count, jh.DataList.DefaultView.Count });
                Field<ToolStripComboBox>(form, "toolStripComboBoxPC").SelectedItem = "006";
                // Switching the batch resets the glh box to its empty entry, and jh then shows its
                // single 006 row without a glh filter.
                Assert.Equal("", glh.Text);
                Assert.Equal(1, jh.DataList.DefaultView.Count);
            }
        }

        [Fact]
        public void CollectionScreens_FromTheirMenuRows_OpenOnTheirOwnTables_AndSave()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            // The cast makes the text ids compare as numbers, so the range is numeric and not
            // alphabetical.
            foreach (DataRow row in SysDBHelper.DbHelper.ExecuteDatatable("select permid from sysperm where cast(id as int) between 500 and 514").Rows)
            {
                string perm = (string)row[0];
                using (FrmDataView form = (FrmDataView)OpenForm(perm))
                {
                    // Each screen's TableName is its permid without the three-letter "frm" prefix,
                    // lower-cased; for example, frmRDXX gives rdxx.
                    Assert.Equal(perm.Substring(3).ToLowerInvariant(), form.TableName);
                    // Every screen in the range has its TableName checked, but only these two go
                    // on to add and save a row.
                    if (perm != "frmRDXX" && perm != "frmSC_BYMDTS_STNX")
                        continue;
                    Click(form, "btnAdd");
                    form["pc"].SetValue("001");
                    if (perm == "frmRDXX")
                        form["nsrsbh"].SetValue("91330000123456789X");
                    Click(form, "btnSave");
                    // A DataState of None after the click shows the save went through; the
                    // rejected saves in DataViewTests leave it at New.
                    Assert.Equal(DataStateType.None, form.DataState);
                }
            }
            // The saved row takes sbny and hgqydm from Start's settings and sbxh 1 as the first
            // row of batch 001.
            Assert.Equal(1, biz.DataRowCount("sc_bymdts_stnx", "sbny = '202501' and pc = '001' and sbxh = 1 and hgqydm = '0000000001'"));
            Assert.Equal("91330000123456789X", biz.ExecuteScalar("select nsrsbh from rdxx where pc = '001'"));
        }

        static void Leave(Control c)
        {
            // OnLeave is protected on Control, so it is reached by reflection with NonPublic.
            // Calling it raises Leave without moving focus, which lets the lookup's leave handling
            // run on demand.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Jcglsjlr_GoodsCodeLookup_TakesAKnownCode_ShowsNothingForAnUnknownOne()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            biz.ExecuteNonQuery("insert into dm_spdm (spdm) values ('8501100010'), ('8501100090')");
            using (Form form = OpenForm("frmWM_JCGLSJLR_JSBTS"))
            {
                DataViewControl jh = Find<DataViewControl>(form, "PhileCtrlJH");
                ComboBox_CKSPDM spdm = Find<ComboBox_CKSPDM>(form, "ctr_wm_tssb_jh__spdm");
                // The lookup found by its control name is the same object the view returns for its
                // spdm column.
                Assert.Same(spdm, jh["spdm"]);
                Assert.Equal("", spdm.DependentValue);
                Find<Button>(jh, "btnAdd").PerformClick();
                jh["pc"].SetValue("001");

                // 9999 is not among the two seeded dm_spdm codes, so leaving the box must reject
                // it.
                spdm.Text = "9999";
                Leave(spdm);
                // An unknown code is cleared from both the text and the value, and the bound
                // object reports Exist false.
                Assert.Equal(new[] { "", "" }, new[] { spdm.Text, spdm.GetValue() });
                Assert.False(spdm.Object.Exist);

                spdm.Text = "8501100090";
                Leave(spdm);
                Assert.Equal("8501100090", spdm.GetValue());
                // A known code is kept as the value and also reaches the form's _c_spdm object,
                // whose Spdm the save then writes to wm_tssb_jh.
                Assert.Equal("8501100090", Field<Sky.Tax.Merchandise.Dm_spdm>(form, "_c_spdm").Spdm);
                Find<Button>(jh, "btnSave").PerformClick();
                Assert.Equal("8501100090", biz.ExecuteScalar("select spdm from wm_tssb_jh where pc = '001'"));
            }
        }

        [Fact]
        public void Zbtzs_Toolbar_FiltersByBatchAndNoticeNumber_PrintMenuAsksWithTheShownRows()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            biz.ExecuteNonQuery("insert into dz_zbtzs (sbny, pc, sbxh, hgqydm, zbwjbh) values ('202501', '001', 1, '0000000001', 'T1'), ('202501', '001', 2, '0000000001', 'T2'), ('202501', '002', 1, '0000000001', 'T3')");
            using (Form form = OpenForm("frmDZ_ZBTZS"))
            {
                ToolStripComboBox pc = Field<ToolStripComboBox>(form, "toolStripComboBoxPC"), tzsbh = Field<ToolStripComboBox>(form, "toolStripComboBoxTzsbh");
                // The batch list holds the two distinct pc values of the three seeded rows.
                Assert.Equal(new[] { "001", "002" }, pc.Items.Cast<string>());
                pc.SelectedItem = "001";
                // After batch 001 is picked, the box offers an empty entry plus T1 and T2, which
                // are that batch's zbwjbh values; T3 from batch 002 is left out.
                Assert.Equal(new[] { "", "T1", "T2" }, tzsbh.Items.Cast<string>());
                tzsbh.SelectedItem = "T2";
                DataViewControl tzs = Find<DataViewControl>(form, "PhileCtrlTZS");
                Assert.Equal(1, tzs.DataList.DefaultView.Count);

                string asked = null;
                // The handler records the dialog's lblMessage text and then presses its No button.
                using (AnswerDialogs(f => { asked = Field<Label>(f, "lblMessage").Text; Field<Button>(f, "btnNo").PerformClick(); }))
                    Field<ToolStripMenuItem>(form, "PrintTZS").PerformClick();
                // The count in the prompt is 1: the rows left after both filters, not the two in
                // batch 001 or the three in the table.
                Assert.Equal("打印TZS:共1条记录", asked);
            }
        }

        [Fact]
        public void DzqqSq_GetsTheListOfADeclarationNumber()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            biz.ExecuteNonQuery("insert into sc_tssb_dzqq (sbny, pc, sbxh, hgqydm, bgdh) values ('202412', '003', 1, '0000000001', 'B100'), ('202412', '003', 2, '0000000001', 'B100'), ('202412', '003', 3, '0000000001', 'B200')");
            using (Form form = OpenForm("frmSC_TSSB_DZQQ_SQ"))
            {
                System.Windows.Forms.ComboBox bgdh = Find<System.Windows.Forms.ComboBox>(form, "ComboBox_filter");
                // B100 is stored on two rows but listed once, so the filter offers distinct bgdh
                // values.
                Assert.Equal(new[] { "B100", "B200" }, bgdh.Items.Cast<string>());
                int raised = 0;
                // The handler is attached through reflection on the event's name and counts how
                // often AfterDataQQSQ is raised.
                form.GetType().GetEvent("AfterDataQQSQ").AddEventHandler(form, new Sky.Tax.Client.SJCJ.AfterDataQQSQEventHandler(delegate { raised++; }));
                bgdh.Text = "B100";
                Click(form, "btn_sq");
                Assert.Equal(2, Find<Sky.Tax.UIControls.DataGridView>(form, "skyDataGridView_showData").Rows.Count);
                // The event fires once, and the form keeps the sbny and pc of the found rows
                // (202412 and 003) rather than Start's month 202501.
                Assert.Equal(new object[] { 1, "202412", "003" }, new object[] { raised, Field<string>(form, "_sbny"), Field<string>(form, "_pc") });
            }
        }

        [Fact]
        public void Ckcj_CollectsCheckedInvoices_IntoBatch01_EditsAndDeletesCollected()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            biz.ExecuteNonQuery("insert into sc_tssb_dzbq (sbny, pc, sbxh, hgqydm, ckfph) values ('202412', '001', 1, '0000000001', 'F1'), ('202412', '001', 2, '0000000001', 'F2'), ('202412', '001', 3, '0000000002', 'F3')");
            using (Form form = OpenForm("frmSC_TSSB_CKCJ"))
            {
                Sky.Tax.UIControls.DataGridView wcj = Find<Sky.Tax.UIControls.DataGridView>(form, "dgvWCJData"), ycj = Find<Sky.Tax.UIControls.DataGridView>(form, "dgvYCJData");
                DataView waiting = (DataView)wcj.DataSource;
                // Only F1 and F2 wait: F3 belongs to enterprise 0000000002, not the one Start
                // sets.
                Assert.Equal(new[] { "F1", "F2" }, waiting.Cast<DataRowView>().Select(r => (string)r["ckfph"]));
                // Ticking CheckedCol on the first row marks F1 as the only invoice to collect.
                waiting[0]["CheckedCol"] = true;
                Click(form, "btnCJ");
                // The collected row goes to month 202501, batch '01' and sbxh 1, and carries F1 as
                // ckfph_cj.
                Assert.Equal(1, biz.DataRowCount("sc_tssb_dzbq_cj", "sbny = '202501' and pc = '01' and sbxh = 1 and ckfph_cj = 'F1' and hgqydm = '0000000001'"));
                // After collection, F1 leaves the waiting list and F2 stays.
                Assert.Equal(new[] { "F2" }, ((DataView)wcj.DataSource).Cast<DataRowView>().Select(r => (string)r["ckfph"]));

                DataRow collected = ((DataView)ycj.DataSource)[0].Row;
                // The edit dialog is built directly from the table name and the collected row
                // rather than opened from a menu row.
                using (Sky.Tax.Client.SJCJ.frmSC_TSSB_DZBQ_CJ1 edit = new Sky.Tax.Client.SJCJ.frmSC_TSSB_DZBQ_CJ1("sc_tssb_dzbq_cj", collected))
                {
                    edit.Show();
                    Find<System.Windows.Forms.TextBox>(edit, "txt_ckfph_cj").Text = "F9";
                    Click(edit, "btnSave");
                    Assert.Equal(DialogResult.OK, edit.DialogResult);
                }
                Assert.Equal("F9", biz.ExecuteScalar("select ckfph_cj from sc_tssb_dzbq_cj"));

                Find<CheckBox>(form, "chkAllYCJData").Checked = true;
                Click(form, "btnDeleteYCJData");
                // Deleting sets delstatus to 1 and keeps the row, while the collected list becomes
                // empty.
                Assert.Equal(1L, Convert.ToInt64(biz.ExecuteScalar("select delstatus from sc_tssb_dzbq_cj")));
                Assert.Equal(0, ((DataView)ycj.DataSource).Count);
            }
        }

        [Fact]
        public void BgdToSb_FindsDeclarationsInTheDateRange_GeneratesRowsIntoCheckedForms()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            biz.ExecuteNonQuery("insert into xx_bgd (sbny, pc, sbxh, hgqydm, bgdh, ckrq) values ('202501', '002', 1, '0000000001', 'B1', '2025-01-05'), ('202501', '002', 2, '0000000001', 'B2', '2025-02-05')");
            biz.ExecuteNonQuery("insert into sc_tssb_dzqq (sbny, pc, sbxh, hgqydm, bgdh) values ('202501', '002', 4, '0000000001', 'B0')");
            using (Form form = OpenForm("frmXX_BGDTOSB"))
            {
                Sky.Tax.UIControls.ListView forms = Find<Sky.Tax.UIControls.ListView>(form, "lv_form");
                // The target tables in lv_form are identified by each item's Name, which is the
                // table name.
                Assert.Contains(forms.Items.Cast<ListViewItem>(), i => i.Name == "sc_tssb_dzqq");
                System.Windows.Forms.DateTimePicker start = Find<System.Windows.Forms.DateTimePicker>(form, "dtp_ckrqStart"), end = Find<System.Windows.Forms.DateTimePicker>(form, "dtp_ckrqEnd");
                // The range defaults to the first and last day of the filing month 202501 set by
                // Start.
                Assert.Equal(new[] { new DateTime(2025, 1, 1), new DateTime(2025, 1, 31) }, new[] { start.Value.Date, end.Value.Date });
                Click(form, "btn_search");
                // Only B1 falls inside the range, because B2's ckrq lies in the next month.
                Assert.Equal("查到1张报关单", Find<Label>(form, "lbl_result").Text);
                forms.Items["sc_tssb_dzqq"].Checked = true;
                Click(form, "btn_generate");
                // The generated row gets sbxh 5, following B0's sbxh 4 in batch 002, and carries
                // B1's bgdh and enterprise.
                Assert.Equal(1, biz.DataRowCount("sc_tssb_dzqq", "sbny = '202501' and pc = '002' and sbxh = 5 and bgdh = 'B1' and hgqydm = '0000000001'"));
            }
        }

        [Fact]
        public void HzbfbSub_EditsTheBatchRowsOfBothTables_RefusesAValueOfTheWrongType()
        {
            SqliteHelper biz = DataViewTests.Start(Sql);
            biz.ExecuteNonQuery("insert into sc_tssb_hzbfb (sbny, pc, sbxh, hgqydm, qtpz_zs, bz) values ('202501', '001', 1, '0000000001', 3, 'A'), ('202501', '002', 1, '0000000001', 4, 'B')");
            using (Form form = OpenForm("frmSC_TSSB_HZBFB_SUB"))
            {
                System.Windows.Forms.ComboBox pc = Find<System.Windows.Forms.ComboBox>(form, "combCurrentPc");
                Assert.Equal(new[] { "001", "002" }, pc.Items.Cast<string>());
                pc.SelectedItem = "002";
                Control qtpz = Find<Control>(form, "ctr_sc_tssb_hzbfb__qtpz_zs"), blzd1 = Find<Control>(form, "ctr_sc_tssb_hzb__blzd1");
                // Picking batch 002 loads that row's values into the controls (4 and B).
                Assert.Equal(new[] { "4", "B" }, new[] { qtpz.Text, Find<Control>(form, "ctr_sc_tssb_hzbfb__bz").Text });
                qtpz.Text = "x";
                Click(form, "skybtn_save");
                // A non-integer value is refused with a message; only its fragment is checked, and
                // nothing is written.
                Assert.Contains("应为整数", Find<Label>(form, "skyLabel_msg").Text);
                qtpz.Text = "7";
                blzd1.Text = "补1";
                Click(form, "skybtn_save");
                Assert.Equal("已保存", Find<Label>(form, "skyLabel_msg").Text);
                Assert.Equal(7L, Convert.ToInt64(biz.ExecuteScalar("select qtpz_zs from sc_tssb_hzbfb where pc = '002'")));
                // The same save also writes blzd1 into sc_tssb_hzb under the same four key values,
                // which is the second table the name refers to.
                Assert.Equal(1, biz.DataRowCount("sc_tssb_hzb", "sbny = '202501' and pc = '002' and sbxh = 1 and blzd1 = '补1' and hgqydm = '0000000001'"));
            }
        }

        [Fact]
        public void RzxxChoiceConfig_HandsTheChosenFileTypeAndDatesToItsCaller()
        {
            // Only the running environment is needed here, so the returned business helper is not
            // kept.
            DataViewTests.Start(Sql);
            using (Form form = OpenForm("frmXX_RZXX_ChoiceConfig"))
            {
                Field<RadioButton>(form, "skyRb_TWX").Checked = true;
                Field<System.Windows.Forms.DateTimePicker>(form, "dtpBegin").Value = new DateTime(2025, 1, 2);
                Field<Button>(form, "btn_OK").PerformClick();
                var dialog = (Sky.Tax.Client.SJCJ.frmXX_RZXX_ChoiceConfig)form;
                // FileType comes from the chosen radio button, and BeginDate comes back as text
                // with a dash-separated year, month and day.
                Assert.Equal(new[] { "TWX", "2025-01-02", "OK" }, new[] { dialog.FileType, dialog.BeginDate, form.DialogResult.ToString() });
            }
        }
    }
}
