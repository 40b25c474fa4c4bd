/*
 * Data view of the merchandise code table dm_spdm, with a toolbar for a range and three actions.
 * Enable sets the end date to JSRQ_OPEN, and Repeal ends still-valid codes yesterday. Replace ends
 * a code yesterday and inserts a new segment from today to its old end. Each action goes through
 * Change, which takes rows from ChosenRows by range, keeps those matching a predicate, updates
 * each one, then refetches and reports the count. Dates are compared as strings in the yyyy-MM-dd
 * HH:mm:ss form, so their ordinal order is their time order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmMerchandiseCodeManager : FrmDataView
    {
        private SqlHelper SqlHelper;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_Setup;
        private ToolStripButton toolStripButton_Repeal;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_Replace;
        private ToolStripComboBox toolStripComboBox_Range;
        private ToolStripLabel toolStripLabel1;

        private DataTable filterTable;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Auto-property with its own storage, so it is separate from the filterTable field above.
        /// </summary>
        public DataTable FilterTable
        {
            // Set by ChosenRows when the range is all records, to the rows read from dm_spdm.
            set;
            get;
        }


        /// <summary>
        /// 启用时的结束日期:长期有效
        /// </summary>
        const string JSRQ_OPEN = "2099-12-31 00:00:00";

        /// <summary>
        /// A code is identified by spdm together with its start date qsrq.
        /// </summary>
        const string SQL_SET_JSRQ = "update dm_spdm set jsrq = @jsrq where spdm = @spdm and qsrq = @qsrq";


        static frmMerchandiseCodeManager()
        {
            ElberexCopyRight.Startup();
        }

        public frmMerchandiseCodeManager()
        {
            InitializeComponent();
            SqlHelper = SqlHelper.Instance();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ToolStrip toolStrip = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripComboBox_Range = new ToolStripComboBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton_Setup = new ToolStripButton();
            this.toolStripButton_Repeal = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton_Replace = new ToolStripButton();
            toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "范围：";
            // 
            // toolStripComboBox_Range
            // 
            this.toolStripComboBox_Range.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBox_Range.Items.AddRange(new object[] { "当前记录", "当前列表", "所有记录" });
            this.toolStripComboBox_Range.Name = "toolStripComboBox_Range";
            this.toolStripComboBox_Range.SelectedIndex = (int)RecordRange.CurrentDataList;
            this.toolStripComboBox_Range.SelectedIndexChanged += new EventHandler(this.toolStripComboBox_Range_SelectedIndexChanged);
            // 
            // toolStripButton_Setup
            // 
            this.toolStripButton_Setup.Name = "toolStripButton_Setup";
            this.toolStripButton_Setup.Text = "启用";
            this.toolStripButton_Setup.ToolTipText = "所选商品代码长期有效";
            this.toolStripButton_Setup.Click += new EventHandler(this.toolStripButton_Setup_Click);
            // 
            // toolStripButton_Repeal
            // 
            this.toolStripButton_Repeal.Name = "toolStripButton_Repeal";
            this.toolStripButton_Repeal.Text = "废止";
            this.toolStripButton_Repeal.ToolTipText = "所选商品代码自今日起不再有效";
            this.toolStripButton_Repeal.Click += new EventHandler(this.toolStripButton_Repeal_Click);
            // 
            // toolStripButton_Replace
            // 
            this.toolStripButton_Replace.Name = "toolStripButton_Replace";
            this.toolStripButton_Replace.Text = "替换";
            this.toolStripButton_Replace.ToolTipText = "所选商品代码自今日起由新的一段取代";
            this.toolStripButton_Replace.Click += new EventHandler(this.toolStripButton_Replace_Click);
            // 
            // toolStrip
            // 
            toolStrip.Dock = DockStyle.Top;
            toolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.toolStripComboBox_Range, this.toolStripSeparator1,
                this.toolStripButton_Setup, this.toolStripButton_Repeal, this.toolStripSeparator2, this.toolStripButton_Replace });
            toolStrip.Name = "toolStrip_Merchandise";
            // 
            // frmMerchandiseCodeManager
            // 
            this.Controls.Add(toolStrip);
            this.Name = "frmMerchandiseCodeManager";
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        RecordRange Range
        {
            // The index is cast directly, so the item order must follow the RecordRange values.
            get { return (RecordRange)toolStripComboBox_Range.SelectedIndex; }
        }

        /// <summary>
        /// 范围为当前记录时列表只列出当前记录,其余范围列出全部
        /// </summary>
        private void toolStripComboBox_Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DataList == null) return;
            // With the current-record range, the list is filtered to that code's spdm and qsrq,
            // with quotes doubled. Any other range clears the filter.
            DataRow row = Range == RecordRange.CurrentDataRow && DataList.Rows.Count > 0 ? CurrentRow : null;
            Filter = row == null ? "" : string.Format("spdm = '{0}' and qsrq = '{1}'", Convert.ToString(row["spdm"]).Replace("'", "''"), Convert.ToString(row["qsrq"]).Replace("'", "''"));
        }

        /// <summary>
        /// 所选范围的商品代码:当前记录、列表中列出的记录,或 dm_spdm 的全部记录
        /// </summary>
        List<DataRow> ChosenRows()
        {
            List<DataRow> rows = new List<DataRow>();
            // All records are read fresh from the database, ignoring the list and its filter.
            if (Range == RecordRange.AllDataRow)
            {
                FilterTable = SqlHelper.Create().ExecuteDatatable("select spdm, qsrq, jsrq from dm_spdm");
                foreach (DataRow row in FilterTable.Rows) rows.Add(row);
            }
            else if (DataList != null && DataList.Rows.Count > 0)
            {
                if (Range == RecordRange.CurrentDataRow)
                    rows.Add(CurrentRow);
                else
                    foreach (DataRowView view in DataList.DefaultView) rows.Add(view.Row);
            }
            return rows;
        }

        /// <summary>
        /// 对所选范围中符合 when 的每个代码执行 change,然后重读列表并报告改动的条数
        /// </summary>
        void Change(string action, Predicate<DataRow> when, Action<DataRow> change)
        {
            int count = 0;
            foreach (DataRow row in ChosenRows())
            {
                // Rows that would not change are skipped and not counted.
                if (!when(row)) continue;
                change(row);
                count++;
            }
            if (count == 0)
            {
                ShowMessage("所选范围中没有可" + action + "的商品代码。");
                return;
            }
            // Refetched only when something changed, so the list shows the new dates.
            FetchData();
            ShowMessage("已" + action + " " + count + " 个商品代码。");
        }

        void SetJsrq(DataRow row, string jsrq)
        {
            SqlHelper.Create().ExecuteNonQuery(SQL_SET_JSRQ, SqlHelper.Parameter("@jsrq", jsrq),
                SqlHelper.Parameter("@spdm", row["spdm"]), SqlHelper.Parameter("@qsrq", row["qsrq"]));
        }

        static string Today
        {
            // Today's date at midnight in the stored string form, so ordinal comparisons with jsrq
            // and qsrq work.
            get { return DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        static string Yesterday
        {
            get { return DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// 启用:结束日期改为长期有效
        /// </summary>
        private void toolStripButton_Setup_Click(object sender, EventArgs e)
        {
            // Codes already ending at JSRQ_OPEN are skipped.
            Change("启用", row => Convert.ToString(row["jsrq"]) != JSRQ_OPEN, row => SetJsrq(row, JSRQ_OPEN));
        }

        /// <summary>
        /// 废止:仍有效的代码结束于昨日
        /// </summary>
        private void toolStripButton_Repeal_Click(object sender, EventArgs e)
        {
            // A code ending today still counts as valid and is ended yesterday; one that already
            // ended earlier is skipped.
            Change("废止", row => string.CompareOrdinal(Convert.ToString(row["jsrq"]), Today) >= 0, row => SetJsrq(row, Yesterday));
        }

        /// <summary>
        /// 替换:今日以前开始、仍有效的代码结束于昨日,由自今日起至原结束日期的新一段取代
        /// </summary>
        private void toolStripButton_Replace_Click(object sender, EventArgs e)
        {
            // Only codes that started before today are replaced, so the old segment is never left
            // ending before it starts.
            Change("替换", row => string.CompareOrdinal(Convert.ToString(row["jsrq"]), Today) >= 0 && string.CompareOrdinal(Convert.ToString(row["qsrq"]), Today) < 0, row =>
            {
                // The old row is updated first, while its spdm and qsrq key is unchanged; the new
                // segment then starts today, so the two do not overlap.
                SetJsrq(row, Yesterday);
                SqlHelper.Create().ExecuteNonQuery(BackroundImportData.SQL_INSERT, SqlHelper.Parameter("@spdm", row["spdm"]),
                    SqlHelper.Parameter("@qsrq", Today), SqlHelper.Parameter("@jsrq", row["jsrq"]));
            });
        }
    }
}
