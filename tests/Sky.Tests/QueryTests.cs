/*
 * Drives the query screens of the SJCX menu over one seeded table. Start loads the area's SysPerm
 * and TaxMaster scripts and inserts sc_tssb_hzbfb rows. Each test opens a form by name, fills its
 * grids or text boxes and clicks its buttons. It then reads back the bound DataTable, the hint
 * label or the database. The integrated-query test saves a query and reloads it through the table
 * combo box, so the saved row must reach sjcx_query before the reset. Every test closes its form
 * in finally, so a later test never finds it open.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Client;
using Sky.Tax.SysPermHelper;
using Xunit;

namespace Sky.Tests
{
    /// <summary>Queries and statistics (SJCX menu): the integrated query with its saved queries, the 免税核销汇总表 query by batch, the statistics over filing months.</summary>
    public class QueryTests
    {
        /// <summary>The data-entry screens' databases and running environment, with the SJCX rows and tables, and some rows of sc_tssb_hzbfb.</summary>
        static SqliteHelper Start()
        {
            // The expected results below leave out the delstatus 1 row, the row of hgqydm
            // 0000000002 and, where the month is filtered, the earlier month's row.
            SqliteHelper biz = DataViewTests.Start("Sky.Tax.Client/db/SJCX.SysPerm.sql", "Sky.Tax.Client/db/SJCX.TaxMaster.sql");
            biz.ExecuteNonQuery("insert into sc_tssb_hzbfb (sbny, pc, sbxh, hgqydm, dzbq_zs) values ('202501', '001', 1, '0000000001', 5), ('202501', '002', 1, '0000000001', 16), "
                + "('202412', '001', 1, '0000000001', 7), ('202501', '003', 1, '0000000002', 8), ('202501', '001', 2, '0000000001', 3)");
            biz.ExecuteNonQuery("insert into sc_tssb_hzbfb (sbny, pc, sbxh, hgqydm, dzbq_zs, delstatus) values ('202501', '004', 1, '0000000001', 9, 1)");
            return biz;
        }

        /// <summary>
        /// Writes values into one grid row by column position. A null skips its cell, so the filter
        /// rows can leave the third column untouched.
        /// </summary>
        static void SetRow(DataGridView grid, int row, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                if (values[i] != null) grid.Rows[row].Cells[i].Value = values[i];
        }

        /// <summary>
        /// Reads one column of the grid's bound DataTable as strings in the table's row order, so a
        /// requested sort shows up in the returned order.
        /// </summary>
        static string[] Column(DataGridView grid, string column)
        {
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void IntegratedQuery_FiltersSortsShows_SavesUnderANameAndLoadsItAgain_Resets()
        {
            SqliteHelper biz = Start();
            Form form = DataViewTests.OpenForm("frmIntegratedQuery");
            try
            {
                ComboBox table = DataViewTests.Find<ComboBox>(form, "cmbTableName");
                // Selects the table by the item's value column rather than by position, because
                // the same combo box also lists saved queries, which are matched by their query
                // column further down.
                table.SelectedIndex = table.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r["value"] == "sc_tssb_hzbfb");
                DataGridView filter = DataViewTests.Find<DataGridView>(form, "dgFilter"), sort = DataViewTests.Find<DataGridView>(form, "dgSort"), result = DataViewTests.Find<DataGridView>(form, "dgResult");
                // Only the first filter row starts editable. The next one opens once the row above
                // has a column, as the check after the first SetRow shows.
                Assert.Equal(new[] { false, true, true }, filter.Rows.Cast<DataGridViewRow>().Select(r => r.ReadOnly));
                SetRow(filter, 0, "dzbq_zs", ">=", null, "5");
                Assert.False(filter.Rows[1].ReadOnly);
                SetRow(filter, 1, "申报年月", "=", null, "202501");
                sort.Rows.Add("dzbq_zs", "desc");
                DataViewTests.Find<Button>(form, "btnDisplay").PerformClick();
                // Of the live rows that pass, dzbq_zs 16 comes before 5 because the sort grid
                // asked for descending order.
                Assert.Equal(new[] { "16", "5" }, Column(result, "dzbq_zs"));

                // The first action clicks Save, which opens the modal save dialog. The second
                // fills that dialog's name and remark and presses OK. The saved row is then read
                // straight from sjcx_query.
                DataViewTests.WithDialog<Sky.Tax.Client.SJCX.frmSaveQuery>(() => DataViewTests.Find<Button>(form, "btnSave").PerformClick(), save =>
                {
                    DataViewTests.Find<TextBox>(save, "skyTextBox_Name").Text = "大于等于5";
                    DataViewTests.Find<TextBox>(save, "skyTextBox_Remark").Text = "本月";
                    DataViewTests.Find<Button>(save, "skyButton_OK").PerformClick();
                });
                Assert.Equal("sc_tssb_hzbfb", biz.ExecuteScalar("select tablename from sjcx_query where name = '大于等于5' and remark = '本月'"));

                // Reset clears the first filter cell, every sort row and the result binding. After
                // it, any values seen after loading the saved query can only come from sjcx_query.
                DataViewTests.Find<Button>(form, "btnReset").PerformClick();
                Assert.Null(filter.Rows[0].Cells[0].Value);
                Assert.Equal(0, sort.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Null(result.DataSource);

                // Choosing the saved query by name refills the filter grid, and its second row
                // comes back with the column's display name rather than sbny.
                table.SelectedIndex = table.Items.Cast<DataRowView>().ToList().FindIndex(r => r["query"].ToString() == "大于等于5");
                Assert.Equal("申报年月", filter.Rows[1].Cells[0].Value);
                DataViewTests.Find<Button>(form, "btnDisplay").PerformClick();
                Assert.Equal(new[] { "16", "5" }, Column(result, "dzbq_zs"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void IntegratedQuery_RefusesAFilterRowWithNoColumn_OrAValueUnfitForTheColumn()
        {
            // Only the seeding matters here, so the returned helper is not kept.
            Start();
            Form form = DataViewTests.OpenForm("frmIntegratedQuery");
            try
            {
                ComboBox table = DataViewTests.Find<ComboBox>(form, "cmbTableName");
                table.SelectedIndex = table.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r["value"] == "sc_tssb_hzbfb");
                DataGridView filter = DataViewTests.Find<DataGridView>(form, "dgFilter");
                SetRow(filter, 0, null, "=", null, "5");
                // A filter row that has an operator and a value but no column is refused by
                // Validate, with the row counted from 1.
                DataViewTests.Find<Button>(form, "btnValidate").PerformClick();
                Assert.Equal("第1行条件没有选择字段", DataViewTests.Hint(form));
                SetRow(filter, 0, "dzbq_zs", "=", null, "abc");
                // Display runs the same checks. A non-integer value for the integer column dzbq_zs
                // is refused, and no result table gets bound.
                DataViewTests.Find<Button>(form, "btnDisplay").PerformClick();
                Assert.Equal("第1行条件的值应为整数", DataViewTests.Hint(form));
                Assert.Null(DataViewTests.Find<DataGridView>(form, "dgResult").DataSource);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Statistics_CountRowsPerTableAndFilingMonthInTheRange_AndRefuseAStartAfterTheEnd()
        {
            Start();
            Form form = DataViewTests.OpenForm("FrmTaxSJTJ");
            try
            {
                // The start box comes prefilled with the current month. Moving it back one month
                // takes in the single earlier-month row.
                Assert.Equal("202501", DataViewTests.Find<TextBox>(form, "ctr_begin_sbny").Text);
                DataViewTests.Find<TextBox>(form, "ctr_begin_sbny").Text = "202412";
                DataViewTests.Find<Button>(form, "btn_SPTJ").PerformClick();
                DataGridView grid = DataViewTests.Find<DataGridView>(form, "dgv_Data_SJTJ");
                // Keeps only the rows for sc_tssb_hzbfb, found by the alias TablesRemark gives it,
                // and pairs each month with its count.
                Assert.Equal(new[] { "202412:1", "202501:3" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>()
                    .Where(r => (string)r["tablename"] == TablesRemark.GetTableRemark("sc_tssb_hzbfb").Alias).Select(r => r["sbny"] + ":" + r["count"]));

                // A start month later than the end month is refused with a hint instead of a new
                // count.
                DataViewTests.Find<TextBox>(form, "ctr_begin_sbny").Text = "202502";
                DataViewTests.Find<Button>(form, "btn_SPTJ").PerformClick();
                Assert.Equal("起始申报年月不能大于终止申报年月", DataViewTests.Hint(form));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void MshxhzbQuery_ShowsTheBatchEntered_ReadOnly_AndSaysWhenTheBatchHasNone()
        {
            SqliteHelper biz = Start();
            // Batch 001 belongs to 0000000001 and batch 002 to 0000000002. The screen is expected
            // to fill from the first and report none for the second.
            biz.ExecuteNonQuery("insert into xgm_mshxhzb (sbny, pc, sbxh, hgqydm, nsrmc, dq_ckxsemy) values ('202501', '001', 1, '0000000001', '甲企业', 12.5), ('202501', '002', 1, '0000000002', '乙企业', 7)");
            Form form = DataViewTests.OpenForm("frmXGM_MSHXHZB_Query");
            try
            {
                TextBox pc = DataViewTests.Find<TextBox>(form, "ctr_xgm_mshxhzb__pc"), name = DataViewTests.Find<TextBox>(form, "ctr_xgm_mshxhzb__nsrmc");
                // OnValidated is protected on Control, so it is invoked by reflection to raise
                // Validated as leaving the box would. Setting Text alone does not raise it.
                MethodInfo validated = typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic);
                pc.Text = "001";
                validated.Invoke(pc, new object[] { EventArgs.Empty });
                // A found batch fills sbny, nsrmc and the amount boxes, and the name box stays
                // read-only.
                Assert.Equal(new[] { "202501", "甲企业", "12.5" }, new[] { DataViewTests.Find<TextBox>(form, "ctr_xgm_mshxhzb__sbny").Text, name.Text, DataViewTests.Find<TextBox>(form, "ctr_xgm_mshxhzb__dq_ckxsemy").Text });
                Assert.True(name.ReadOnly);

                pc.Text = "002";
                validated.Invoke(pc, new object[] { EventArgs.Empty });
                Assert.Equal("批次 002 没有免税核销汇总表", DataViewTests.Hint(form));
                // The failed lookup also clears the name left from the previous batch.
                Assert.Equal("", name.Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
