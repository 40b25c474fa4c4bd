/*
 * Lets the user edit the notes of one SBNY and batch in a table named by a derived form. Load
 * builds the grid columns from GetTydm and, if given, GetFplx, then selects the first batch, which
 * loads its rows into _data, the grid's source. Add and Delete change only _data. Save sends one
 * list of statements: a delete of the whole batch followed by an insert for each row left, then
 * reloads. The combo columns hold codes: CellFormatting shows the matching names, and KeyOf turns
 * names written back by the grid into codes before saving.
 */
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 特殊说明表的录入:当前申报年月、所选批次的各条说明(序号、说明类型、备注;有发票类型的表另有发票类型),
    /// 类型的选项由派生窗体的查询给出
    /// </summary>
    public abstract class frmTSYJ : Sky.Framework.UI.MyForm
    {
        protected ToolStrip toolStrip1;
        protected ToolStripButton tsbAdd;
        protected ToolStripButton tsbSave;
        protected ToolStripButton tsbDelete;
        protected ToolStripLabel tslPC;
        protected ToolStripComboBox tscPC;
        protected Sky.Tax.UIControls.DataGridView dgvData;
        /// <summary>
        /// Rows of the batch on screen; set by tscPC_SelectedIndexChanged, which Load triggers, and
        /// changed in place by Add, Delete and Save until the next load replaces it.
        /// </summary>
        private DataTable _data;

        /// <summary>说明表的表名</summary>
        protected abstract string TableName { get; }

        /// <summary>说明类型的选项(列 itemkey、displayname)</summary>
        protected abstract DataTable GetTydm();

        /// <summary>发票类型的选项;表中没有发票类型时为 null</summary>
        protected virtual DataTable GetFplx()
        {
            // Returning null leaves the fplx column out of the grid and out of the insert
            // statements.
            return null;
        }

        protected frmTSYJ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbAdd = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.tslPC = new ToolStripLabel();
            this.tscPC = new ToolStripComboBox();
            this.dgvData = new Sky.Tax.UIControls.DataGridView();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tslPC, this.tscPC, this.tsbAdd, this.tsbSave, this.tsbDelete });
            this.toolStrip1.Name = "toolStrip1";
            this.tslPC.Name = "tslPC";
            this.tslPC.Text = "批次";
            this.tscPC.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.tscPC.Name = "tscPC";
            this.tscPC.SelectedIndexChanged += new System.EventHandler(this.tscPC_SelectedIndexChanged);
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "新增";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvData_CellFormatting);
            // 
            // frmTSYJ
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTSYJ";
            this.Load += new System.EventHandler(this.frmTSYJ_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmTSYJ_Load(object sender, System.EventArgs e)
        {
            // AutoGenerateColumns is off, so only these columns show, in this order; each is bound
            // to the data column of the same name.
            AddColumn(new DataGridViewTextBoxColumn(), "sbxh", "序号");
            DataGridViewComboBoxColumn tydm = new DataGridViewComboBoxColumn { DataSource = GetTydm(), ValueMember = "itemkey", DisplayMember = "displayname", Width = 220 };
            AddColumn(tydm, "tydm", "说明类型");
            DataTable fplx = GetFplx();
            if (fplx != null)
                AddColumn(new DataGridViewComboBoxColumn { DataSource = fplx, ValueMember = "itemkey", DisplayMember = "displayname", Width = 180 }, "fplx", "发票类型");
            AddColumn(new DataGridViewTextBoxColumn { Width = 300 }, "bz", "说明");
            // Going from no selection to index 0 raises SelectedIndexChanged, which loads batch
            // "1"; the columns have to exist before that.
            tscPC.SelectedIndex = 0;
        }

        private void AddColumn(DataGridViewColumn col, string name, string header)
        {
            col.Name = name;
            col.DataPropertyName = name;
            col.HeaderText = header;
            dgvData.Columns.Add(col);
        }

        private void tscPC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            // Each batch change replaces _data with a fresh query, so edits not yet saved in the
            // previous batch are dropped.
            _data = sql.ExecuteDatatable("select * from " + TableName + " where sbny = @sbny and pc = @pc order by sbxh",
                sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY), sql.Parameter("@pc", tscPC.Text));
            dgvData.DataSource = _data;
        }

        /// <summary>新的一条说明,序号接在最大序号之后</summary>
        private void tsbAdd_Click(object sender, System.EventArgs e)
        {
            // Largest sbxh among live rows that have one: with rows 1, 2 and 5 the new row gets 6;
            // with no rows it gets 1.
            int max = 0;
            foreach (DataRow row in _data.Rows)
            {
                // The Deleted test comes first because reading a field of a deleted row throws.
                if (row.RowState != DataRowState.Deleted && !row.IsNull("sbxh") && System.Convert.ToInt32(row["sbxh"]) > max)
                    max = System.Convert.ToInt32(row["sbxh"]);
            }
            DataRow added = _data.NewRow();
            added["sbxh"] = max + 1;
            _data.Rows.Add(added);
        }

        private void tsbDelete_Click(object sender, System.EventArgs e)
        {
            // Only marks the row in _data; nothing reaches the database until Save, which leaves
            // deleted rows out.
            if (dgvData.CurrentRow != null)
                ((DataRowView)dgvData.CurrentRow.DataBoundItem).Row.Delete();
        }

        /// <summary>每条说明须选说明类型;合格时删去本批次原有的说明,写入表格中的各条</summary>
        private void tsbSave_Click(object sender, System.EventArgs e)
        {
            // Commits the cell being edited so its value is in _data before the rows are read.
            dgvData.EndEdit();
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<DbParameter[]> paras = new System.Collections.Generic.List<DbParameter[]>();
            // Listed first so that the inserts after it replace the batch's old rows instead of
            // adding to them.
            texts.Add("delete from " + TableName + " where sbny = @sbny and pc = @pc");
            paras.Add(new DbParameter[] { sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY), sql.Parameter("@pc", tscPC.Text) });
            // Needs both the data column and options from GetFplx; only then does the grid have an
            // fplx column for KeyOf to look in.
            bool hasFplx = _data.Columns.Contains("fplx") && GetFplx() != null;
            foreach (DataRow row in _data.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // Mono 的表格下拉列把所选项的显示文字写回单元格:换回其代码
                row["tydm"] = KeyOf(dgvData.Columns["tydm"], row["tydm"]);
                if (hasFplx)
                    row["fplx"] = KeyOf(dgvData.Columns["fplx"], row["fplx"]);
                // Convert.ToString turns DBNull into "", so an unset type stops the save before
                // any statement is sent; codes already swapped into earlier rows stay in _data.
                if (System.Convert.ToString(row["tydm"]).Length == 0)
                {
                    ShowMessage("第 " + row["sbxh"] + " 条说明没有选说明类型");
                    return;
                }
                // delstatus and datastatus are written as 0 for every row.
                texts.Add("insert into " + TableName + " (sbny, pc, sbxh, hgqydm, tydm, " + (hasFplx ? "fplx, " : "") + "bz, delstatus, datastatus) values (@sbny, @pc, @sbxh, @hgqydm, @tydm, "
                    + (hasFplx ? "@fplx, " : "") + "@bz, 0, 0)");
                // @fplx is always passed, as DBNull when the statement has no fplx.
                paras.Add(new DbParameter[] { sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY), sql.Parameter("@pc", tscPC.Text), sql.Parameter("@sbxh", row["sbxh"]),
                    sql.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), sql.Parameter("@tydm", row["tydm"]),
                    sql.Parameter("@fplx", hasFplx ? row["fplx"] : System.DBNull.Value), sql.Parameter("@bz", row["bz"]) });
            }
            sql.ExecuteNonQuery(texts.ToArray(), paras.ToArray());
            // Reloads the batch from the database, so the grid shows what was stored, with sbxh
            // values as they were entered.
            tscPC_SelectedIndexChanged(sender, e);
            // texts also holds the delete, so 3 notes give 4 statements and the message reports 3.
            ShowMessage("已保存 " + (texts.Count - 1) + " 条说明");
        }

        /// <summary>下拉列显示代码对应的名称(Mono 的表格下拉列显示的是所存的代码)</summary>
        private void dgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewComboBoxColumn column = dgvData.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            if (column == null || e.Value == null)
                return;
            foreach (DataRow item in ((DataTable)column.DataSource).Rows)
            {
                // Compared as strings, so a numeric code 1 matches an itemkey "1"; when nothing
                // matches the stored value is shown unchanged.
                if (System.Convert.ToString(item["itemkey"]) == System.Convert.ToString(e.Value))
                {
                    e.Value = item["displayname"];
                    e.FormattingApplied = true;
                    return;
                }
            }
        }

        private static object KeyOf(DataGridViewColumn column, object value)
        {
            // Reverse of the formatting: finds the item whose display name equals the value and
            // returns its key; a value that is no display name, such as one already a code, comes
            // back unchanged.
            foreach (DataRow item in ((DataTable)((DataGridViewComboBoxColumn)column).DataSource).Rows)
            {
                if (System.Convert.ToString(item["displayname"]) == System.Convert.ToString(value))
                    return item["itemkey"];
            }
            return value;
        }

        /// <summary>系统库中某一分类的选项</summary>
        protected static DataTable GetCategory(string sql, string categoryId)
        {
            // The query text must use the @categoryid parameter; it runs through SysDBHelper, not
            // SqlHelper.
            return SysDBHelper.DbHelper.ExecuteDatatable(sql, SysDBHelper.Parameter("@categoryid", categoryId));
        }
    }
}
