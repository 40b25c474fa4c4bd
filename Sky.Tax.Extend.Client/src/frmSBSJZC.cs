/*
 * On load the batch list is filled with the distinct pc values that the table named by the menu
 * row's argument holds for the current SBNY, and the first one is selected. The query button then
 * calls the virtual QueryData, gives the returned columns the aliases from the table remarks as
 * captions, and binds the table to the grid. TableName, SBNY and PC are read again at each use, so
 * an override of QueryData sees the current selection.
 */
using System.Data;
using System.Windows.Forms;
using Sky.Tax.RunTime;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 申报数据整理的基础窗体:当前申报年月、批次选择与查询,结果列在表格中;
    /// 查询的表为菜单行的参数,派生窗体可改写查询并在工具栏加按钮
    /// </summary>
    public class frmSBSJZC : Sky.Framework.UI.MyForm
    {
        protected Panel panTool;
        protected Label labSBNY;
        protected Label labPC;
        protected ComboBox cmbPC;
        protected Button btnQuery;
        protected Sky.Tax.UIControls.DataGridView dgvData;
        protected Sky.Framework.Helper.IDatabaseAccess sqlHelper;

        public frmSBSJZC()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panTool = new Panel();
            this.labSBNY = new Label();
            this.labPC = new Label();
            this.cmbPC = new ComboBox();
            this.btnQuery = new Button();
            this.dgvData = new Sky.Tax.UIControls.DataGridView();
            this.panTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTool
            // 
            this.panTool.Controls.AddRange(new Control[] { this.labSBNY, this.labPC, this.cmbPC, this.btnQuery });
            this.panTool.Dock = DockStyle.Top;
            this.panTool.Height = 36;
            this.panTool.Name = "panTool";
            this.labSBNY.AutoSize = true;
            this.labSBNY.Location = new System.Drawing.Point(10, 11);
            this.labSBNY.Name = "labSBNY";
            this.labPC.AutoSize = true;
            this.labPC.Location = new System.Drawing.Point(140, 11);
            this.labPC.Name = "labPC";
            this.labPC.Text = "批次";
            this.cmbPC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPC.Location = new System.Drawing.Point(175, 7);
            this.cmbPC.Name = "cmbPC";
            this.cmbPC.Size = new System.Drawing.Size(60, 20);
            this.btnQuery.Location = new System.Drawing.Point(245, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            // 
            // frmSBSJZC
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.panTool);
            this.Name = "frmSBSJZC";
            this.Load += new System.EventHandler(this.frmSBSJZC_Load);
            this.panTool.ResumeLayout(false);
            this.panTool.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>菜单行参数所指的表</summary>
        protected string TableName
        {
            // With no Perm the table name is "" rather than a null reference.
            get { return Perm == null ? "" : Perm.Arguments; }
        }

        protected string SBNY
        {
            get { return TaxRunning.Global.UserSetting.SBNY; }
        }

        protected string PC
        {
            // Because cmbPC is a DropDownList this is the selected batch, or "" when the load
            // found none.
            get { return cmbPC.Text; }
        }

        /// <summary>列出当前申报年月已有的批次</summary>
        private void frmSBSJZC_Load(object sender, System.EventArgs e)
        {
            sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            labSBNY.Text = "申报年月 " + SBNY;
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            foreach (DataRow row in sql.ExecuteDatatable("select distinct pc from " + TableName + " where sbny = @sbny order by pc", sql.Parameter("@sbny", SBNY)).Rows)
                cmbPC.Items.Add(row["pc"].ToString());
            // With no rows nothing is selected and PC stays "", which the query button reports as
            // a message instead of querying.
            if (cmbPC.Items.Count > 0)
                cmbPC.SelectedIndex = 0;
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            if (cmbPC.Text.Length == 0)
            {
                ShowMessage("本申报年月还没有数据");
                return;
            }
            DataTable dt = QueryData();
            Sky.Tax.SysPermHelper.TablesRemark table = Sky.Tax.SysPermHelper.TablesRemark.GetTableRemark(TableName);
            // A table with no remarks gives an empty collection, so every column keeps its
            // database name as caption.
            foreach (ColAttribute col in table == null ? new ColAttributeCollection() : new ColAttributeCollection(table))
            {
                // Remark entries for columns the result does not have are skipped.
                if (dt.Columns.Contains(col.Name))
                    dt.Columns[col.Name].Caption = col.Alias;
            }
            dgvData.DataSource = dt;
            Sky.Tax.Extend.Client.SJZL.ExportJSFPDataTableSchema.ShowCaptions(dgvData);
        }

        /// <summary>当前申报年月、所选批次的数据;派生窗体改写为自己的计算</summary>
        protected virtual DataTable QueryData()
        {
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            return sql.ExecuteDatatable("select * from " + TableName + " where sbny = @sbny and pc = @pc order by sbxh", sql.Parameter("@sbny", SBNY), sql.Parameter("@pc", PC));
        }
    }
}
