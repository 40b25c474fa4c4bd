using System.Data;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Factory;
using Sky.Tax.Model;
using Sky.Catch.Model;
using Sky.Framework.UI;
using System.ComponentModel;

namespace Sky.Tax.Extend.Client
{
    public abstract partial class frmHHCBCompute : MyForm
    {
        #region Components
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button1;
        private GroupBox groupBox2;
        private TabPage tabPage1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private TabPage tabPage2;
        private Button button2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private ComboBox comboBox1;
        private Sky.Tax.UIControls.DataGridView dataGridView1;
        private Sky.Tax.UIControls.DataGridView dataGridView2;
        private TabControl tabControl1;
        private Sky.Framework.Helper.ExcelHelper_NPOI _excelHelper = new Sky.Framework.Helper.ExcelHelper_NPOI();
        private Sky.Framework.Helper.IDatabaseAccess _sqlHelper;
        private readonly string _hhcbFilePath;
        private DataGridViewCellStyle _cellStyle = new DataGridViewCellStyle();
        private NumericUpDown numPC;
        #endregion

        protected frmHHCBCompute()
        {
            _hhcbFilePath = System.IO.Path.Combine(Sky.Tax.RunTime.TaxRunning.Global.GetFullPath(ConfigTable.Common["data"].ToString()), "换汇成本.xls");
            _cellStyle.ForeColor = System.Drawing.Color.Red;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.numPC = new NumericUpDown();
            this.label3 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox2 = new GroupBox();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.dataGridView1 = new Sky.Tax.UIControls.DataGridView();
            this.dataGridView2 = new Sky.Tax.UIControls.DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.comboBox1, this.label2, this.numPC, this.label3, this.button1, this.button2 });
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 56;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "计算条件";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Text = "季度";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.comboBox1.Location = new System.Drawing.Point(45, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(50, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(110, 26);
            this.label2.Name = "label2";
            this.label2.Text = "批次(0为全部)";
            this.numPC.Location = new System.Drawing.Point(200, 22);
            this.numPC.Name = "numPC";
            this.numPC.Size = new System.Drawing.Size(50, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(450, 26);
            this.label3.Name = "label3";
            this.button1.Location = new System.Drawing.Point(265, 21);
            this.button1.Name = "button1";
            this.button1.Text = "计算";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(345, 21);
            this.button2.Name = "button2";
            this.button2.Text = "导出";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Dock = DockStyle.Right;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "超出范围";
            this.groupBox2.Width = 220;
            this.listView1.Columns.Add(this.columnHeader1);
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Name = "listView1";
            this.listView1.View = View.Details;
            this.columnHeader1.Text = "关联号 / 商品代码：换汇成本";
            this.columnHeader1.Width = 200;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "按关联号和商品代码";
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "按关联号(已刮销)";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            // 
            // frmHHCBCompute
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmHHCBCompute";
            this.Text = "换汇成本计算";
            this.Load += new System.EventHandler(this.frmHHCBCompute_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>季度的两位写法,接在年份后成为所属期(如 2025 与 1 为 202501)</summary>
        protected string FormatQuarter(int quarter)
        {
            return quarter.ToString("00");
        }

        /// <summary>所选季度的所属期(年份 + 季度)</summary>
        protected string Selected_SSQ
        {
            get { return ConfigTable.Current_SSQ_Y + FormatQuarter(comboBox1.SelectedIndex + 1); }
        }

        private void frmHHCBCompute_Load(object sender, System.EventArgs e)
        {
            _sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            comboBox1.SelectedIndex = ConfigTable.Current_SSQ_Q - 1;
            label3.Text = "当前所属期 " + Current_SBNY + "，合理范围 " + HHCB_Min + " - " + HHCB_Max;
        }

        /// <summary>计算两种汇总的换汇成本;超出上下限的行标红并列在右侧</summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            listView1.Items.Clear();
            dataGridView1.DataSource = GetHHCB_GLHAndSPDM();
            dataGridView2.DataSource = GetHHCB_GLH();
            foreach (Sky.Tax.UIControls.DataGridView grid in new Sky.Tax.UIControls.DataGridView[] { dataGridView1, dataGridView2 })
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    object value = ((DataRowView)row.DataBoundItem)["hhcb"];
                    if (value == System.DBNull.Value)
                        continue;
                    double hhcb = System.Convert.ToDouble(value);
                    if (hhcb < HHCB_Min || hhcb > HHCB_Max)
                    {
                        row.DefaultCellStyle = _cellStyle;
                        if (grid == dataGridView1)
                            listView1.Items.Add(row.Cells["glh"].Value + " / " + row.Cells["spdm"].Value + "：" + hhcb);
                    }
                }
            }
            ShowMessage("所属期 " + Selected_SSQ + "：" + dataGridView1.Rows.Count + " 项，超出范围 " + listView1.Items.Count + " 项");
        }

        /// <summary>两种汇总写入同一 Excel 文件(数据目录下的 换汇成本.xls)</summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            DataTable detail = dataGridView1.DataSource as DataTable;
            if (detail == null)
            {
                ShowMessage("请先计算");
                return;
            }
            DataTable all = detail.Copy();
            all.TableName = "hhcb";
            _excelHelper.ExportDataTableToExcel(all, _hhcbFilePath);
            ShowMessage("已导出到 " + _hhcbFilePath);
        }

        #region protected_Properties
        /// <summary>
        /// Upper bound for the computed value. Each subclass defines it and should keep it at or
        /// above HHCB_Min.
        /// </summary>
        protected abstract double HHCB_Max { get; }

        /// <summary>
        /// Lower bound for the computed value, defined by the subclass.
        /// </summary>
        protected abstract double HHCB_Min { get; }
        #endregion

        #region abstract_Methods
        /// <summary>
        /// Subclass query that returns rows keyed by both GLH and SPDM.
        /// </summary>
        protected abstract DataTable GetHHCB_GLHAndSPDM();

        /// <summary>
        /// Subclass query that returns rows keyed by GLH alone.
        /// </summary>
        protected abstract DataTable GetHHCB_GLH();
        #endregion

        #region Public_Methods
        /// <summary>
        /// Current batch number, read from the numeric control as text. Decimal.ToString follows
        /// the current culture.
        /// </summary>
        protected string Current_PC
        {
            get
            {
                return this.numPC.Value.ToString();
            }
        }

        /// <summary>
        /// Filing period key: the configured year followed by the formatted quarter, so both parts
        /// must be set in ConfigTable before this is read.
        /// </summary>
        protected string Current_SBNY
        {
            get
            {
                return ConfigTable.Current_SSQ_Y + FormatQuarter(ConfigTable.Current_SSQ_Q);
            }
        }

        public Sky.Framework.Helper.IDatabaseAccess SqlHelper
        {
            get
            {
                return this._sqlHelper;
            }
        }
        #endregion
        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frmHHCBCompute()
        {
            ElberexCopyRight.Startup();
        }
    }
}
