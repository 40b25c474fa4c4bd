using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.RunTime;
using Sky.Tax.Extend.Factory;
using Sky.Framework.UI;

namespace Sky.Tax.Extend.Client.SJZL
{
    /// <summary>
    /// Form for querying and exporting data over a date range. It uses two database helpers:
    /// sqlHelper and taxHelper.
    /// </summary>
    public class frm_SCMSCK : Sky.Framework.UI.MyForm
    {
        protected Sky.Framework.Helper.IDatabaseAccess sqlHelper;

        protected Sky.Framework.Helper.IDatabaseAccess taxHelper;

        /// <summary>
        /// Start of the range, stored as text as the masked input gives it.
        /// </summary>
        private string _startDate;

        private string _endDate;

        private DataTable _headTable;

        private string _fileName;

        private DataTable _detailTable;

        /// <summary>
        /// Status text kept for reporting after the work finishes.
        /// </summary>
        private string _message;

        private IContainer components;
        private GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private Panel panel1;
        private Label label1;
        private Button button1;
        private MaskedTextBox maskedTextBox1;
        private MaskedTextBox maskedTextBox2;
        private Label label2;
        private Label label3;
        private Button button2;
        private CheckBox checkBox1;
        private SaveFileDialog saveFileDialog1;
        private Label label4;
        private ComboBox comboBox1;
        private ProgressBar progressBar1;
        private Button button3;
        private TextBox textBox1;
        private ToolTip toolTip1;
        private Label label5;
        private CheckBox checkBox2;

        /// <summary>
        /// Private; holds the detail rows used for display and export.
        /// </summary>
        private DataTable BodyData { get; set; }

        public frm_SCMSCK()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.maskedTextBox1 = new MaskedTextBox();
            this.label2 = new Label();
            this.maskedTextBox2 = new MaskedTextBox();
            this.label4 = new Label();
            this.comboBox1 = new ComboBox();
            this.label5 = new Label();
            this.textBox1 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.label3 = new Label();
            this.progressBar1 = new ProgressBar();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.saveFileDialog1 = new SaveFileDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.maskedTextBox1, this.label2, this.maskedTextBox2, this.label4, this.comboBox1, this.label5, this.textBox1, this.checkBox1, this.checkBox2, this.button1, this.button2, this.button3, this.label3, this.progressBar1 });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 66;
            this.panel1.Name = "panel1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "出口日期从";
            this.maskedTextBox1.Location = new System.Drawing.Point(80, 8);
            this.maskedTextBox1.Mask = "00000000";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(70, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 12);
            this.label2.Name = "label2";
            this.label2.Text = "至";
            this.maskedTextBox2.Location = new System.Drawing.Point(175, 8);
            this.maskedTextBox2.Mask = "00000000";
            this.maskedTextBox2.Name = "maskedTextBox2";
            this.maskedTextBox2.Size = new System.Drawing.Size(70, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(255, 12);
            this.label4.Name = "label4";
            this.label4.Text = "退(免)税类型";
            this.comboBox1.Location = new System.Drawing.Point(335, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(445, 12);
            this.label5.Name = "label5";
            this.label5.Text = "商品代码";
            this.textBox1.Location = new System.Drawing.Point(505, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(90, 21);
            this.toolTip1.SetToolTip(this.textBox1, "只列商品代码以此开头的");
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(400, 40);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "导出商品明细";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(520, 40);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "只列未申报的";
            this.button1.Location = new System.Drawing.Point(10, 36);
            this.button1.Name = "button1";
            this.button1.Text = "查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(90, 36);
            this.button2.Name = "button2";
            this.button2.Text = "导出";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Location = new System.Drawing.Point(170, 36);
            this.button3.Name = "button3";
            this.button3.Text = "关闭";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(610, 12);
            this.label3.Name = "label3";
            this.progressBar1.Location = new System.Drawing.Point(250, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(140, 16);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "发票";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            // 
            // frm_SCMSCK
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frm_SCMSCK";
            this.Text = "生成免税出口数据";
            this.Load += new System.EventHandler(this.Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>本月为默认日期范围;类型列出报关单中已有的退(免)税类型</summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            taxHelper = sqlHelper;
            ExportJSFPDataTableSchema.ThisMonth(maskedTextBox1, maskedTextBox2);
            ExportJSFPDataTableSchema.ListTypes(comboBox1, "免税");
        }

        /// <summary>出口日期在范围内的出口发票及其商品</summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            _startDate = maskedTextBox1.Text;
            _endDate = maskedTextBox2.Text;
            DataSet ds = ExportJSFPDataTableSchema.ByType(_startDate, _endDate, textBox1.Text, comboBox1.Text, checkBox2.Checked ? " and ifnull(zssbrq, '') = ''" : "");
            _headTable = ds.Tables["fp"];
            _detailTable = ds.Tables["fpmx"];
            BodyData = _detailTable;
            dataGridView1.DataSource = _headTable;
            ExportJSFPDataTableSchema.ShowCaptions(dataGridView1);
            _message = "发票 " + _headTable.Rows.Count + " 张，商品 " + _detailTable.Rows.Count + " 项";
            label3.Text = _message;
            ShowMessage(_message);
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            if (_headTable == null || _headTable.Rows.Count == 0)
            {
                ShowMessage("没有可导出的发票，请先查询");
                return;
            }
            saveFileDialog1.FileName = this.Text + "_" + _startDate + "_" + _endDate + ".xls";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                Export(saveFileDialog1.FileName);
        }

        /// <summary>发票(或勾选时的商品明细)写成 Excel 文件</summary>
        private void Export(string fileName)
        {
            _fileName = fileName;
            progressBar1.Value = 0;
            new ExcelHelper_NPOI().ExportDataTableToExcel(checkBox1.Checked ? BodyData : _headTable, _fileName);
            progressBar1.Value = progressBar1.Maximum;
            ShowMessage("已导出到 " + _fileName);
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_SCMSCK()
        {
            ElberexCopyRight.Startup();
        }
    }
}
