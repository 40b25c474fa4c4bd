/*
 * Moves export invoice numbers from sc_tssb_dzbq into sc_tssb_dzbq_cj and lets the collected ones
 * be edited or removed. On load, the sbny box is filled with the current setting, and selecting it
 * triggers LoadData. LoadData re-queries both grids, and Bind adds a check column, header aliases
 * and the invoice filter list. Collect, delete and modify each write to the database and then call
 * LoadData, so the grids always show stored rows rather than local edits. The check marks live in
 * the grids' DataTables and are lost on every reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 出口发票采集:单证补录(sc_tssb_dzbq)中有出口发票号(ckfph)而尚未采集的记录(上),勾选后采集到
    /// 单证补录采集表(sc_tssb_dzbq_cj,出口发票号在 ckfph_cj)所选申报年月的批次 01;已采集的记录(下)可修改、删除
    /// </summary>
    public partial class frmSC_TSSB_CKCJ
    {
        /// <summary>
        /// Uncollected means a non-empty ckfph, in any sbny of the current company, that no live
        /// collected row carries in ckfph_cj. The not-null guard in the subquery matters because
        /// NOT IN over a list containing null matches nothing.
        /// </summary>
        private const string GET_WCJ_SQL = "select rowid as id, sbny, pc, sbxh, ckfph from sc_tssb_dzbq where delstatus = 0 and hgqydm = @hgqydm and ifnull(ckfph, '') <> '' "
            + "and ckfph not in (select ckfph_cj from sc_tssb_dzbq_cj where delstatus = 0 and hgqydm = @hgqydm and ckfph_cj is not null) order by sbny, pc, sbxh";
        /// <summary>
        /// Collected rows are shown only for the sbny chosen in cbxSBNY.
        /// </summary>
        private const string GET_YCJ_SQL = "select rowid as id, sbny, pc, sbxh, ckfph_cj from sc_tssb_dzbq_cj where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny and ifnull(ckfph_cj, '') <> '' order by pc, sbxh";
        /// <summary>
        /// There is no delstatus filter, so soft-deleted rows still count and new sbxh values
        /// continue past them.
        /// </summary>
        private const string GET_MAX_SBXH_SQL = "select max(sbxh) from sc_tssb_dzbq_cj where hgqydm = @hgqydm and sbny = @sbny and pc = @pc";
        private const string INSERT_SQL = "insert into sc_tssb_dzbq_cj (sbny, pc, sbxh, hgqydm, ckfph_cj, delstatus, datastatus) values (@sbny, @pc, @sbxh, @hgqydm, @ckfph, 0, '')";
        /// <summary>
        /// A soft delete: both queries ignore rows with delstatus 1, so the invoice appears again
        /// as uncollected.
        /// </summary>
        private const string DELETE_SQL = "update sc_tssb_dzbq_cj set delstatus = 1 where rowid = @id";
        private const string TABLE_CJ = "sc_tssb_dzbq_cj";

        public frmSC_TSSB_CKCJ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both invoice boxes filter when Enter is pressed or an item is picked, and each
        /// select-all box ticks only the rows visible under the current filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gb_wcj = new GroupBox();
            this.panel_wcj = new Panel();
            this.label1 = new Label();
            this.cbxWCJFphm = new ComboBox();
            this.chkAllWCJData = new CheckBox();
            this.btnCJ = new Button();
            this.cbxSBNY = new ComboBox();
            this.Label_pc = new Label();
            this.dgvWCJData = new Sky.Tax.UIControls.DataGridView();
            this.gb_ycj = new GroupBox();
            this.panel_ycj = new Panel();
            this.label2 = new Label();
            this.cbxYCJFphm = new ComboBox();
            this.chkAllYCJData = new CheckBox();
            this.btnModifyYCJData = new Button();
            this.btnDeleteYCJData = new Button();
            this.dgvYCJData = new Sky.Tax.UIControls.DataGridView();
            this.panel_bottom = new Panel();
            this.lbl_msg = new Label();
            this.SuspendLayout();
            this.cbxWCJFphm.Name = "cbxWCJFphm";
            this.chkAllWCJData.Name = "chkAllWCJData";
            this.cbxYCJFphm.Name = "cbxYCJFphm";
            this.chkAllYCJData.Name = "chkAllYCJData";
            Label lblSbny = new Label();
            LayFilterBar(this.panel_wcj, this.label1, this.cbxWCJFphm, this.chkAllWCJData);
            this.btnCJ.Location = new Point(420, 6);
            this.btnCJ.Name = "btnCJ";
            this.btnCJ.Size = new Size(80, 26);
            this.btnCJ.Text = "采集";
            this.btnCJ.Click += new EventHandler(this.btnCJ_Click);
            lblSbny.Location = new Point(510, 8);
            lblSbny.Size = new Size(70, 21);
            lblSbny.Text = "申报年月：";
            lblSbny.TextAlign = ContentAlignment.MiddleRight;
            this.cbxSBNY.Location = new Point(584, 8);
            this.cbxSBNY.Name = "cbxSBNY";
            this.cbxSBNY.Size = new Size(90, 21);
            this.cbxSBNY.SelectedIndexChanged += new EventHandler(this.cbxSBNY_SelectedIndexChanged);
            this.Label_pc.Location = new Point(684, 8);
            this.Label_pc.Name = "Label_pc";
            this.Label_pc.Size = new Size(80, 21);
            this.Label_pc.Text = "批次：" + pc;
            this.Label_pc.TextAlign = ContentAlignment.MiddleLeft;
            this.panel_wcj.Controls.AddRange(new Control[] { this.btnCJ, lblSbny, this.cbxSBNY, this.Label_pc });
            LayGroup(this.gb_wcj, "未采集的出口发票", this.panel_wcj, this.dgvWCJData, "dgvWCJData");
            this.gb_wcj.Dock = DockStyle.Top;
            this.gb_wcj.Height = 280;
            LayFilterBar(this.panel_ycj, this.label2, this.cbxYCJFphm, this.chkAllYCJData);
            this.btnModifyYCJData.Location = new Point(420, 6);
            this.btnModifyYCJData.Name = "btnModifyYCJData";
            this.btnModifyYCJData.Size = new Size(80, 26);
            this.btnModifyYCJData.Text = "修改";
            this.btnModifyYCJData.Click += new EventHandler(this.btnModifyYCJData_Click);
            this.btnDeleteYCJData.Location = new Point(510, 6);
            this.btnDeleteYCJData.Name = "btnDeleteYCJData";
            this.btnDeleteYCJData.Size = new Size(80, 26);
            this.btnDeleteYCJData.Text = "删除";
            this.btnDeleteYCJData.Click += new EventHandler(this.btnDeleteYCJData_Click);
            this.panel_ycj.Controls.AddRange(new Control[] { this.btnModifyYCJData, this.btnDeleteYCJData });
            LayGroup(this.gb_ycj, "已采集的出口发票", this.panel_ycj, this.dgvYCJData, "dgvYCJData");
            this.gb_ycj.Dock = DockStyle.Fill;
            this.lbl_msg.Dock = DockStyle.Fill;
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.TextAlign = ContentAlignment.MiddleLeft;
            this.panel_bottom.Controls.Add(this.lbl_msg);
            this.panel_bottom.Dock = DockStyle.Bottom;
            this.panel_bottom.Height = 26;
            this.cbxWCJFphm.KeyPress += delegate(object sender, KeyPressEventArgs e) { if (e.KeyChar == CHAR_ENTER) FilterByFphm(dgvWCJData, cbxWCJFphm, CKFPH_NAME); };
            this.cbxWCJFphm.SelectedIndexChanged += delegate { FilterByFphm(dgvWCJData, cbxWCJFphm, CKFPH_NAME); };
            this.cbxYCJFphm.KeyPress += delegate(object sender, KeyPressEventArgs e) { if (e.KeyChar == CHAR_ENTER) FilterByFphm(dgvYCJData, cbxYCJFphm, "ckfph_cj"); };
            this.cbxYCJFphm.SelectedIndexChanged += delegate { FilterByFphm(dgvYCJData, cbxYCJFphm, "ckfph_cj"); };
            this.chkAllWCJData.CheckedChanged += delegate { CheckAll(dgvWCJData, chkAllWCJData.Checked); };
            this.chkAllYCJData.CheckedChanged += delegate { CheckAll(dgvYCJData, chkAllYCJData.Checked); };
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.gb_ycj);
            this.Controls.Add(this.gb_wcj);
            this.Controls.Add(this.panel_bottom);
            this.Name = "frmSC_TSSB_CKCJ";
            this.Text = "出口发票采集";
            this.Load += new EventHandler(this.frmSC_TSSB_CKCJ_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 一个分组上方的条:出口发票号的过滤框与全选
        /// </summary>
        private static void LayFilterBar(Panel bar, Label label, ComboBox fphm, CheckBox all)
        {
            label.Location = new Point(6, 8);
            label.Size = new Size(80, 21);
            label.Text = "出口发票号：";
            label.TextAlign = ContentAlignment.MiddleRight;
            fphm.Location = new Point(90, 8);
            fphm.Size = new Size(220, 21);
            all.Location = new Point(330, 8);
            all.Size = new Size(70, 21);
            all.Text = "全选";
            bar.Controls.AddRange(new Control[] { label, fphm, all });
            bar.Dock = DockStyle.Top;
            bar.Height = 38;
        }

        /// <summary>
        /// The grid is added first as Fill and the bar after it, so the bar docks at the top and
        /// the grid fills the group below it.
        /// </summary>
        private static void LayGroup(GroupBox group, string text, Panel bar, DataGridView grid, string gridName)
        {
            grid.Name = gridName;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            group.Text = text;
            group.Controls.Add(grid);
            group.Controls.Add(bar);
        }

        private void frmSC_TSSB_CKCJ_Load(object sender, EventArgs e)
        {
            // The helper must exist before SelectedIndex is set, because setting it raises
            // SelectedIndexChanged and LoadData queries at once.
            sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
            cbxSBNY.Items.Add(TaxRunning.Global.UserSetting.SBNY);
            cbxSBNY.SelectedIndex = 0;
        }

        private void cbxSBNY_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// 重读未采集与已采集的记录,各加一选择列;出口发票号的选择框随之重填
        /// </summary>
        private void LoadData()
        {
            string hgqydm = TaxRunning.Global.UserSetting.HGQYDM;
            Bind(dgvWCJData, cbxWCJFphm, CKFPH_NAME, sqlHelper.ExecuteDatatable(GET_WCJ_SQL, sqlHelper.Parameter("@hgqydm", hgqydm)), "sc_tssb_dzbq");
            Bind(dgvYCJData, cbxYCJFphm, "ckfph_cj", sqlHelper.ExecuteDatatable(GET_YCJ_SQL,
                sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@sbny", cbxSBNY.Text)), TABLE_CJ);
        }

        private static void Bind(DataGridView grid, ComboBox fphm, string col, DataTable data, string table)
        {
            // DefaultValue is set after the column is added, so existing rows would hold DBNull;
            // the loop sets each of them to false.
            data.Columns.Add(CHECK_COL_NAME, typeof(bool)).DefaultValue = false;
            foreach (DataRow row in data.Rows)
                row[CHECK_COL_NAME] = false;
            // The DataView starts in the unfiltered state that FilterByFphm restores when the box
            // is empty.
            data.DefaultView.RowFilter = STR_ALWAYS_TRUE;
            grid.DataSource = data.DefaultView;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.ReadOnly = column.Name != CHECK_COL_NAME;
                // Headers use column aliases from the given table's description, and columns
                // without one show their name.
                column.HeaderText = column.Name == CHECK_COL_NAME ? "选择" : BatchRowEditor.Alias(table, column.DataPropertyName);
            }
            // id carries the rowid for delete and modify but stays hidden.
            if (grid.Columns.Contains("id"))
                grid.Columns["id"].Visible = false;
            fphm.Items.Clear();
            // The empty first item lets the user clear the filter by picking it.
            fphm.Items.Add("");
            foreach (DataRow row in data.Rows)
                fphm.Items.Add(Convert.ToString(row[col]));
        }

        /// <summary>
        /// 按所录出口发票号过滤(包含所录文字);空为全部
        /// </summary>
        private static void FilterByFphm(DataGridView grid, ComboBox fphm, string col)
        {
            DataView view = (DataView)grid.DataSource;
            // Quotes are doubled and [, % and * are bracketed so they match literally in the
            // DataView LIKE: A*1 becomes like '%A[*]1%'.
            string text = fphm.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            view.RowFilter = text.Length == 0 ? STR_ALWAYS_TRUE : string.Format("{0} like '%{1}%'", col, text);
        }

        private static void CheckAll(DataGridView grid, bool check)
        {
            foreach (DataRowView row in (DataView)grid.DataSource)
                row[CHECK_COL_NAME] = check;
        }

        private static DataRow[] Checked(DataGridView grid)
        {
            // Committing the grid edit first makes a checkbox that was just clicked count, since
            // its value is otherwise still pending in the cell.
            grid.EndEdit();
            DataView view = (DataView)grid.DataSource;
            foreach (DataRowView row in view)
                row.EndEdit();
            // Select runs on the whole table, so checked rows hidden by the current filter are
            // included too.
            return view.Table.Select(CHECK_COL_NAME + " = true", null, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// 采集:勾选的未采集记录写入单证补录采集表所选申报年月的批次 01,申报序号接在已有的之后
        /// </summary>
        private void btnCJ_Click(object sender, EventArgs e)
        {
            DataRow[] rows = Checked(dgvWCJData);
            string hgqydm = TaxRunning.Global.UserSetting.HGQYDM, sbny = cbxSBNY.Text;
            object max = sqlHelper.ExecuteDatatable(GET_MAX_SBXH_SQL, sqlHelper.Parameter("@hgqydm", hgqydm),
                sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc)).Rows[0][0];
            // Numbering continues from the batch's highest sbxh: a max of 5 gives 6, 7 and so on,
            // and no rows gives 1 upward.
            int sbxh = max == DBNull.Value ? 0 : Convert.ToInt32(max);
            // One insert per checked row, each carrying that row's ckfph; with nothing checked,
            // nothing is inserted and the message reports 0.
            foreach (DataRow row in rows)
                sqlHelper.ExecuteNonQuery(new[] { INSERT_SQL }, new[] { sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc),
                    sqlHelper.Parameter("@sbxh", ++sbxh), sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@ckfph", row[CKFPH_NAME]) });
            LoadData();
            lbl_msg.Text = string.Format("已采集{0}张出口发票", rows.Length);
        }

        /// <summary>
        /// 删除勾选的已采集记录,其出口发票回到未采集
        /// </summary>
        private void btnDeleteYCJData_Click(object sender, EventArgs e)
        {
            // Every checked collected row is deleted by its rowid, including rows hidden by the
            // filter.
            DataRow[] rows = Checked(dgvYCJData);
            foreach (DataRow row in rows)
                sqlHelper.ExecuteNonQuery(new[] { DELETE_SQL }, new[] { sqlHelper.Parameter("@id", row["id"]) });
            LoadData();
            lbl_msg.Text = string.Format("已删除{0}条已采集记录", rows.Length);
        }

        /// <summary>
        /// 修改当前的已采集记录(frmSC_TSSB_DZBQ_CJ1)
        /// </summary>
        private void btnModifyYCJData_Click(object sender, EventArgs e)
        {
            if (dgvYCJData.CurrentRow == null)
                return;
            // The edit uses the grid's current row, not the checked rows.
            DataRow row = ((DataRowView)dgvYCJData.CurrentRow.DataBoundItem).Row;
            using (frmSC_TSSB_DZBQ_CJ1 edit = new frmSC_TSSB_DZBQ_CJ1(TABLE_CJ, row))
            {
                // The grids reload only when the edit dialog returns OK.
                if (edit.ShowDialog(this) == DialogResult.OK)
                    LoadData();
            }
        }
    }
}
