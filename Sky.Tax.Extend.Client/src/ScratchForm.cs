/*
 * Base form for marking export declarations of the current month. It shows an unmarked page with a
 * check column and a marked page, and writes one record per checked row. Derived forms supply only
 * three query names. GetSql fetches each SQL text by name from the system database's scratchsql
 * table, and the texts run against the business database. Loading the form runs the query handler,
 * and the write handler runs it again so both pages and their counts refresh.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 当前申报年月出口报关单的刮销:未刮销、已刮销两页,勾选未刮销的写入刮销记录。
    /// 三项查询由派生窗体给出名称,其 SQL 存在系统库的 scratchsql 表中(参数 @sbny,写入时另有
    /// @id、@bgd_id、@invoice、@scratchno、@scratchcode、@scratchtime、@adder、@pc、@sbxh、@hgqydm)
    /// </summary>
    public abstract class ScratchForm : Sky.Framework.UI.MyForm
    {
        protected Panel panTool;
        protected Label labInfo;
        protected Label labPC;
        protected NumericUpDown numPC;
        protected Button btnQuery;
        protected Button btnScratch;
        protected CheckBox chkAll;
        protected TabControl tabData;
        protected TabPage tabUnScratched;
        protected TabPage tabScratched;
        protected Sky.Tax.UIControls.DataGridView dgvUnScratched;
        protected Sky.Tax.UIControls.DataGridView dgvScratched;

        protected abstract string Sql_UnScratched { get; }

        protected abstract string Sql_Scratched { get; }

        /// <summary>
        /// scratchsql name of the insert, run once per checked row.
        /// </summary>
        protected abstract string Sql_InsertData { get; }

        protected ScratchForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panTool = new Panel();
            this.labInfo = new Label();
            this.labPC = new Label();
            this.numPC = new NumericUpDown();
            this.btnQuery = new Button();
            this.btnScratch = new Button();
            this.chkAll = new CheckBox();
            this.tabData = new TabControl();
            this.tabUnScratched = new TabPage();
            this.tabScratched = new TabPage();
            this.dgvUnScratched = new Sky.Tax.UIControls.DataGridView();
            this.dgvScratched = new Sky.Tax.UIControls.DataGridView();
            this.panTool.SuspendLayout();
            this.tabData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTool
            // 
            this.panTool.Controls.AddRange(new Control[] { this.labInfo, this.labPC, this.numPC, this.btnQuery, this.chkAll, this.btnScratch });
            this.panTool.Dock = DockStyle.Top;
            this.panTool.Height = 36;
            this.panTool.Name = "panTool";
            this.labInfo.AutoSize = true;
            this.labInfo.Location = new System.Drawing.Point(10, 11);
            this.labInfo.Name = "labInfo";
            this.labPC.AutoSize = true;
            this.labPC.Location = new System.Drawing.Point(150, 11);
            this.labPC.Name = "labPC";
            this.labPC.Text = "批次";
            this.numPC.Location = new System.Drawing.Point(185, 7);
            this.numPC.Minimum = 1;
            this.numPC.Name = "numPC";
            this.numPC.Size = new System.Drawing.Size(50, 21);
            this.btnQuery.Location = new System.Drawing.Point(250, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(335, 9);
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "全选";
            this.chkAll.CheckedChanged += new EventHandler(this.chkAll_CheckedChanged);
            this.btnScratch.Location = new System.Drawing.Point(400, 6);
            this.btnScratch.Name = "btnScratch";
            this.btnScratch.Text = "刮销";
            this.btnScratch.Click += new EventHandler(this.btnScratch_Click);
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.tabUnScratched);
            this.tabData.Controls.Add(this.tabScratched);
            this.tabData.Dock = DockStyle.Fill;
            this.tabData.Name = "tabData";
            this.tabUnScratched.Controls.Add(this.dgvUnScratched);
            this.tabUnScratched.Name = "tabUnScratched";
            this.tabUnScratched.Text = "未刮销";
            this.tabScratched.Controls.Add(this.dgvScratched);
            this.tabScratched.Name = "tabScratched";
            this.tabScratched.Text = "已刮销";
            this.dgvUnScratched.AllowUserToAddRows = false;
            this.dgvUnScratched.Dock = DockStyle.Fill;
            this.dgvUnScratched.Name = "dgvUnScratched";
            this.dgvScratched.AllowUserToAddRows = false;
            this.dgvScratched.Dock = DockStyle.Fill;
            this.dgvScratched.Name = "dgvScratched";
            this.dgvScratched.ReadOnly = true;
            // 
            // ScratchForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.tabData);
            this.Controls.Add(this.panTool);
            this.Name = "ScratchForm";
            this.Load += new EventHandler(this.ScratchForm_Load);
            this.panTool.ResumeLayout(false);
            this.panTool.PerformLayout();
            this.tabData.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>系统库中该名称的 SQL</summary>
        protected static string GetSql(string name)
        {
            DataTable dt = SysDBHelper.DbHelper.ExecuteDatatable("select sqltext from scratchsql where name = @name", SysDBHelper.Parameter("@name", name));
            // A missing name raises an exception instead of returning empty SQL.
            if (dt.Rows.Count == 0)
                throw new Sky.Framework.MyException("系统库中没有查询：" + name);
            return dt.Rows[0][0].ToString();
        }

        private void ScratchForm_Load(object sender, EventArgs e)
        {
            labInfo.Text = "申报年月 " + TaxRunning.Global.UserSetting.SBNY;
            btnQuery_Click(sender, e);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            DataTable un = sql.ExecuteDatatable(GetSql(Sql_UnScratched), sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY));
            // Adds a bool column at position 0, false for every row; it is the only editable
            // column and decides which rows are written.
            un.Columns.Add("选择", typeof(bool)).SetOrdinal(0);
            foreach (DataRow row in un.Rows)
                row["选择"] = false;
            dgvUnScratched.DataSource = un;
            foreach (DataGridViewColumn col in dgvUnScratched.Columns)
                col.ReadOnly = col.Name != "选择";
            // The id column is hidden but stays in the data, because the write reads
            // rows[i]["id"], so the unmarked query must return it.
            if (dgvUnScratched.Columns.Contains("id"))
                dgvUnScratched.Columns["id"].Visible = false;
            dgvScratched.DataSource = sql.ExecuteDatatable(GetSql(Sql_Scratched), sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY));
            // Only the text before the first "(" is kept, so a caption ending "(3)" becomes one
            // ending "(5)" instead of gaining a second count.
            tabUnScratched.Text = tabUnScratched.Text.Split('(')[0] + "(" + un.Rows.Count + ")";
            tabScratched.Text = tabScratched.Text.Split('(')[0] + "(" + ((DataTable)dgvScratched.DataSource).Rows.Count + ")";
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            DataTable dt = dgvUnScratched.DataSource as DataTable;
            if (dt == null)
                return;
            foreach (DataRow row in dt.Rows)
                row["选择"] = chkAll.Checked;
        }

        /// <summary>勾选的未刮销行逐一写入</summary>
        private void btnScratch_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit so the last click counts in the selection.
            dgvUnScratched.EndEdit();
            DataTable dt = dgvUnScratched.DataSource as DataTable;
            System.Collections.Generic.List<DataRow> rows = new System.Collections.Generic.List<DataRow>();
            if (dt != null)
                rows.AddRange(dt.Select("选择 = true"));
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            // One timestamp serves every row of this click. Each scratchno reads the clock again
            // and adds a three-digit row counter, so the second row ends in 002.
            string text = GetSql(Sql_InsertData), stamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string[] texts = new string[rows.Count];
            DbParameter[][] paras = new DbParameter[rows.Count][];
            for (int i = 0; i < rows.Count; i++)
            {
                texts[i] = text;
                // ckfph, bgdh and sbxh are sent as DBNull when the unmarked query does not return
                // those columns.
                paras[i] = new DbParameter[] { sql.Parameter("@id", Guid.NewGuid().ToString()), sql.Parameter("@bgd_id", rows[i]["id"]),
                    sql.Parameter("@invoice", rows[i].Table.Columns.Contains("ckfph") ? rows[i]["ckfph"] : DBNull.Value),
                    sql.Parameter("@scratchno", "GX" + DateTime.Now.ToString("yyyyMMddHHmmss") + (i + 1).ToString("000")),
                    sql.Parameter("@scratchcode", rows[i].Table.Columns.Contains("bgdh") ? rows[i]["bgdh"] : DBNull.Value),
                    sql.Parameter("@scratchtime", stamp), sql.Parameter("@adder", TaxRunning.Global.UserNameCHS),
                    sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY), sql.Parameter("@pc", numPC.Value.ToString()),
                    sql.Parameter("@sbxh", rows[i].Table.Columns.Contains("sbxh") ? rows[i]["sbxh"] : DBNull.Value),
                    sql.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM) };
            }
            // All inserts are passed together in one call.
            sql.ExecuteNonQuery(texts, paras);
            btnQuery_Click(sender, e);
            ShowMessage("已处理 " + rows.Count + " 项");
        }
    }

    /// <summary>
    /// 单证不齐的出口报关单(无报关单号)申请:勾选的写入单证不齐申报表 sc_tssb_dzbq_cj0(当前申报年月、所填批次)
    /// </summary>
    public class ScratchApplyForm : ScratchForm
    {
        /// <summary>
        /// Changes only the captions and the three query names.
        /// </summary>
        public ScratchApplyForm()
        {
            btnScratch.Text = "申请";
            tabUnScratched.Text = "未申请";
            tabScratched.Text = "已申请";
        }

        protected override string Sql_UnScratched
        {
            get { return "TSSB_DZBQ_CJ0_UnApplied"; }
        }

        protected override string Sql_Scratched
        {
            get { return "TSSB_DZBQ_CJ0_Applied"; }
        }

        protected override string Sql_InsertData
        {
            get { return "TSSB_DZBQ_CJ0_InsertData"; }
        }
    }
}
