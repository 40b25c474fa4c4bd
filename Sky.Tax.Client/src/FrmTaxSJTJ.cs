/*
 * Counts the records in each filing month of a chosen range, across every cached table that has an
 * sbny column, then shows the counts and can print them. Load puts the current filing month into
 * both bounds. The count button checks both bounds and their order, then runs one grouped query
 * per existing table and adds one result row per table and month to a DataTable that is bound to
 * the grid. Print reads that table back from the grid and takes its header from begin_sbny and
 * end_sbny saved by the last count, so a count must come first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Sky.Tax.Client.Report;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client
{
    /// <summary>
    /// Statistics over a range of filing months.
    /// </summary>
    public class FrmTaxSJTJ:TaxForm
    {

        /// <summary>
        /// The range bounds are held as text in the filing month format. Comparing them as strings
        /// only orders correctly when both have the same fixed width.
        /// </summary>
        private string begin_sbny;
        /// <summary>
        /// Set only after a count passes validation; the print header reads these two fields.
        /// </summary>
        private string end_sbny;
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.MyTextBox ctr_begin_sbny;
        private Sky.Tax.UIControls.MyTextBox ctr_end_sbny;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.GroupBox gpb_SBNY;
        private System.Windows.Forms.Button btn_SPTJ;
        private System.Windows.Forms.Button btn_Print;
        private Sky.Tax.UIControls.DataGridView dgv_Data_SJTJ;

        public FrmTaxSJTJ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpb_SBNY = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.ctr_begin_sbny = new Sky.Tax.UIControls.MyTextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.ctr_end_sbny = new Sky.Tax.UIControls.MyTextBox();
            this.btn_SPTJ = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.dgv_Data_SJTJ = new Sky.Tax.UIControls.DataGridView();
            this.gpb_SBNY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data_SJTJ)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 26);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 20);
            this.Label1.Text = "起始申报年月：";
            // 
            // ctr_begin_sbny
            // 
            this.ctr_begin_sbny.InputDataType = Sky.Framework.UI.InputDataType.YYYYMM;
            this.ctr_begin_sbny.Location = new System.Drawing.Point(116, 23);
            this.ctr_begin_sbny.MaxLength = 6;
            this.ctr_begin_sbny.Name = "ctr_begin_sbny";
            this.ctr_begin_sbny.Size = new System.Drawing.Size(90, 21);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(226, 26);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(100, 20);
            this.Label2.Text = "终止申报年月：";
            // 
            // ctr_end_sbny
            // 
            this.ctr_end_sbny.InputDataType = Sky.Framework.UI.InputDataType.YYYYMM;
            this.ctr_end_sbny.Location = new System.Drawing.Point(326, 23);
            this.ctr_end_sbny.MaxLength = 6;
            this.ctr_end_sbny.Name = "ctr_end_sbny";
            this.ctr_end_sbny.Size = new System.Drawing.Size(90, 21);
            // 
            // btn_SPTJ
            // 
            this.btn_SPTJ.Location = new System.Drawing.Point(436, 21);
            this.btn_SPTJ.Name = "btn_SPTJ";
            this.btn_SPTJ.Size = new System.Drawing.Size(75, 25);
            this.btn_SPTJ.Text = "统计";
            this.btn_SPTJ.Click += new System.EventHandler(this.btn_SPTJ_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(521, 21);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(75, 25);
            this.btn_Print.Text = "打印";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // gpb_SBNY
            // 
            this.gpb_SBNY.Controls.Add(this.Label1);
            this.gpb_SBNY.Controls.Add(this.ctr_begin_sbny);
            this.gpb_SBNY.Controls.Add(this.Label2);
            this.gpb_SBNY.Controls.Add(this.ctr_end_sbny);
            this.gpb_SBNY.Controls.Add(this.btn_SPTJ);
            this.gpb_SBNY.Controls.Add(this.btn_Print);
            this.gpb_SBNY.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpb_SBNY.Name = "gpb_SBNY";
            this.gpb_SBNY.Size = new System.Drawing.Size(760, 60);
            this.gpb_SBNY.Text = "申报年月";
            // 
            // dgv_Data_SJTJ
            // 
            this.dgv_Data_SJTJ.AllowUserToAddRows = false;
            this.dgv_Data_SJTJ.AllowUserToDeleteRows = false;
            this.dgv_Data_SJTJ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Data_SJTJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Data_SJTJ.Name = "dgv_Data_SJTJ";
            this.dgv_Data_SJTJ.ReadOnly = true;
            // 
            // FrmTaxSJTJ
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.dgv_Data_SJTJ);
            this.Controls.Add(this.gpb_SBNY);
            this.Name = "FrmTaxSJTJ";
            this.Text = "数据统计";
            this.Load += new System.EventHandler(this.FrmTaxSJTJ_Load);
            this.gpb_SBNY.ResumeLayout(false);
            this.gpb_SBNY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data_SJTJ)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 起止年月都从当前申报年月开始
        /// </summary>
        private void FrmTaxSJTJ_Load(object sender, EventArgs e)
        {
            // Both bounds start at the user's current filing month.
            string sbny = TaxRunning.Global.UserSetting.SBNY;
            ctr_begin_sbny.Text = sbny;
            ctr_end_sbny.Text = sbny;
        }

        /// <summary>
        /// 统计起止年月之间各申报表(有申报年月列的业务表)每个申报年月的记录数(未删除的,当前企业的)
        /// </summary>
        private void btn_SPTJ_Click(object sender, EventArgs e)
        {
            // The same value variable serves both bounds; short-circuit || checks each TryConvert
            // result before the next conversion overwrites it.
            DefinedDataType yyyymm = DefinedDataType.Parse("yyyymm");
            object value;
            string error;
            if (!yyyymm.TryConvert(ctr_begin_sbny.Text, out value, out error) || value == DBNull.Value
                || !yyyymm.TryConvert(ctr_end_sbny.Text, out value, out error) || value == DBNull.Value)
            {
                // Uses the conversion error text when there is one, and otherwise the fallback
                // 不能为空.
                ShowMessage("起止申报年月" + (error ?? "不能为空"));
                return;
            }
            // Ordinal comparison orders six-digit months correctly: "202403" against "202311"
            // first differs at '4' against '3', so it is positive and the range is rejected.
            if (string.CompareOrdinal(ctr_begin_sbny.Text.Trim(), ctr_end_sbny.Text.Trim()) > 0)
            {
                ShowMessage("起始申报年月不能大于终止申报年月");
                return;
            }
            begin_sbny = ctr_begin_sbny.Text.Trim();
            end_sbny = ctr_end_sbny.Text.Trim();

            // Each column's Caption is used below as the grid header text.
            DataTable result = new DataTable("sjtj");
            result.Columns.Add("tablename").Caption = "申报表";
            result.Columns.Add("sbny").Caption = "申报年月";
            result.Columns.Add("count", typeof(int)).Caption = "记录数";
            SqlHelper sqlHelper = new SqlHelper();
            // The company filter is added only when this code is non-empty.
            string hgqydm = TaxRunning.Global.UserSetting.HGQYDM;
            foreach (TablesRemark table in TablesRemark.TableCache)
            {
                // Skips tables without an sbny column and tables not present in the database.
                if (table.Cols["sbny"] == null || !sqlHelper.TableExists(table.Name))
                    continue;
                // between is inclusive on both ends, so the start and end months are both counted.
                string sql = "select sbny, count(*) from " + table.Name + " where sbny between @begin and @end";
                // The deleted-row filter is added only to tables that have a delstatus column.
                if (table.Cols["delstatus"] != null)
                    sql += " and delstatus = 0";
                if (table.Cols["hgqydm"] != null && !string.IsNullOrEmpty(hgqydm))
                    sql += " and hgqydm = @hgqydm";
                // @hgqydm is passed every time, even when the SQL does not use it. Rows come back
                // one per month in ascending order, and tables follow the order of
                // TablesRemark.TableCache.
                DataTable counts = sqlHelper.ExecuteDatatable(sql + " group by sbny order by sbny", sqlHelper.Parameter("@begin", begin_sbny),
                    sqlHelper.Parameter("@end", end_sbny), sqlHelper.Parameter("@hgqydm", hgqydm));
                foreach (DataRow row in counts.Rows)
                    result.Rows.Add(table.Alias, row[0], Convert.ToInt32(row[1]));
            }
            dgv_Data_SJTJ.DataSource = result;
            foreach (DataColumn col in result.Columns)
                dgv_Data_SJTJ.Columns[col.ColumnName].HeaderText = col.Caption;
            // The total is the number of table-and-month rows, not the number of records.
            ShowMessage(string.Format("{0} 至 {1} 共有 {2} 项统计", begin_sbny, end_sbny, result.Rows.Count));
        }

        /// <summary>
        /// 打印统计结果(先统计)
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Stays null until a count has bound a DataTable to the grid.
            DataTable result = dgv_Data_SJTJ.DataSource as DataTable;
            if (result == null)
            {
                ShowMessage("请先统计");
                return;
            }
            DataTableReport report = new DataTableReport("数据统计", result);
            // Uses the range from the last successful count, which is the range of the data being
            // printed.
            report.HeaderLines.Add(string.Format("申报年月：{0} 至 {1}", begin_sbny, end_sbny));
            report.Preview(this);
        }

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static FrmTaxSJTJ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
