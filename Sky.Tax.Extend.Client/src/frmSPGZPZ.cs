/*
 * Edits the customs goods code table fl_hgspdm in a grid bound to dtBm. Add and delete change only
 * the DataTable, and nothing reaches the database until save. Save first checks every remaining
 * row, then writes each change according to its RowState. A successful save reloads dtBm from the
 * table, which resets all row states.
 */
using Sky.Tax.Extend.Model;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form for goods-code rules, with add, save and delete toolbar actions over a grid.
    /// </summary>
    public class frmSPGZPZ : Sky.Framework.UI.MyModelForm
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Sky.Tax.UIControls.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        #region 变量
        /// <summary>
        /// Protected so derived forms can share the same database access object.
        /// </summary>
        protected Sky.Framework.Helper.IDatabaseAccess sqlHelper;
        private Sky.Tax.Extend.Model.HGSPDM _hgModel;
        private DataTable dtBm;
        #endregion

        private const string TABLE_NAME = "fl_hgspdm";

        public frmSPGZPZ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new Sky.Tax.UIControls.DataGridView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButtonAdd, this.toolStripSeparator1, this.toolStripButtonSave, this.toolStripSeparator2, this.toolStripButtonDelete });
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Text = "新增";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Text = "保存";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "删除";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.dataGridView1 });
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            // 
            // frmSPGZPZ
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSPGZPZ";
            this.Text = "商品代码规则";
            this.Load += new System.EventHandler(this.frmSPGZPZ_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void frmSPGZPZ_Load(object sender, System.EventArgs e)
        {
            LoadData();
        }

        /// <summary>读出海关商品代码</summary>
        private void LoadData()
        {
            // A new access object is created on every load.
            sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            dtBm = sqlHelper.ExecuteDatatable("select id, spdm, spmc, jldw from " + TABLE_NAME + " order by spdm");
            dataGridView1.DataSource = dtBm;
            dataGridView1.Columns["id"].Visible = false;
            dataGridView1.Columns["spdm"].HeaderText = "商品代码";
            dataGridView1.Columns["spmc"].HeaderText = "商品名称";
            dataGridView1.Columns["jldw"].HeaderText = "计量单位";
        }

        private void toolStripButtonAdd_Click(object sender, System.EventArgs e)
        {
            // The new row has a null id, and save treats it as Added.
            dtBm.Rows.Add(dtBm.NewRow());
            // Puts the cursor in the spdm cell of the new last row.
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["spdm"];
        }

        private void toolStripButtonDelete_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
                ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row.Delete();
        }

        /// <summary>
        /// 商品代码须为 10 位数字;合格时写入新增、修改的行并删去删除的行
        /// </summary>
        private void toolStripButtonSave_Click(object sender, System.EventArgs e)
        {
            dataGridView1.EndEdit();
            foreach (DataRow row in dtBm.Rows)
            {
                // Deleted rows are skipped because their current values cannot be read.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                _hgModel = new HGSPDM(row);
                string spdm = (_hgModel.Spdm ?? "").Trim();
                // "8471300000" passes. Eight digits, or a letter such as in "847130000A", stops
                // the save before anything is written.
                if (spdm.Length != 10 || !System.Text.RegularExpressions.Regex.IsMatch(spdm, "^[0-9]+$"))
                {
                    ShowMessage("商品代码须为10位数字：" + spdm);
                    return;
                }
            }
            Sky.Tax.ExtFactory.TbInfo table = new Sky.Tax.ExtFactory.TbInfo(TABLE_NAME);
            foreach (DataRow row in dtBm.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // A deleted row's id can only be read from its Original version.
                    table.Delete(System.Convert.ToString(row["id", DataRowVersion.Original]));
                    continue;
                }
                // Unchanged rows are not rewritten.
                if (row.RowState == DataRowState.Unchanged)
                    continue;
                _hgModel = new HGSPDM(row);
                System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
                // Only spdm is trimmed; spmc and jldw are saved as entered.
                values["spdm"] = _hgModel.Spdm.Trim();
                values["spmc"] = _hgModel.Spmc;
                values["jldw"] = _hgModel.Jldw;
                // Added rows pass a null id; Modified rows pass their existing id.
                table.Save(row.RowState == DataRowState.Added ? null : System.Convert.ToString(row["id"]), values);
            }
            LoadData();
            ShowMessage("保存成功");
        }

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static frmSPGZPZ()
        {
            ElberexCopyRight.Startup();
        }

    }

}
