using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Factory;


using Sky.Tax.RunTime;
using Sky.Tax.Extend.RunTime;
using Sky.Framework.UI;
using Sky.Catch.Model;

using Sky.Framework;

namespace Sky.Tax.Extend.Client.SJZL
{
    /// <summary>
    /// Invoice form built on separate head and body tables, with a progress window for longer runs.
    /// </summary>
    public class frm_FPSCBQ : Sky.Framework.UI.MyForm
    {
        protected Sky.Framework.Helper.IDatabaseAccess sqlHelper;

        private string _startDate;

        private string _endDate;

        /// <summary>
        /// Progress window for the running operation.
        /// </summary>
        private frmProgress _progress;

        private DataTable _resultTable;

        /// <summary>
        /// Path chosen in the save dialog for the output file.
        /// </summary>
        private string _fileName;

        private IContainer components;
        private GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dataGridView2;
        private Panel panel1;
        private CheckBox checkBox1;
        private Button button1;
        private Label label1;
        private Button button2;
        private MaskedTextBox maskedTextBox1;
        private MaskedTextBox maskedTextBox2;
        private Label label2;
        private Label label3;
        private Button button3;
        private CheckBox checkBox2;
        private SaveFileDialog saveFileDialog1;
        private ProgressBar progressBar1;

        private DataTable HeadData { get; set; }

        private DataTable BodyData { get; set; }

        public frm_FPSCBQ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.maskedTextBox1 = new MaskedTextBox();
            this.label3 = new Label();
            this.maskedTextBox2 = new MaskedTextBox();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.saveFileDialog1 = new SaveFileDialog();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new Control[] { this.label2, this.maskedTextBox1, this.label3, this.maskedTextBox2, this.checkBox1, this.checkBox2, this.button1, this.button2, this.button3, this.label1, this.progressBar1 });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 66;
            this.panel1.Name = "panel1";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 12);
            this.label2.Name = "label2";
            this.label2.Text = "开票日期从";
            this.maskedTextBox1.Location = new System.Drawing.Point(80, 8);
            this.maskedTextBox1.Mask = "00000000";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(70, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 12);
            this.label3.Name = "label3";
            this.label3.Text = "至";
            this.maskedTextBox2.Location = new System.Drawing.Point(175, 8);
            this.maskedTextBox2.Mask = "00000000";
            this.maskedTextBox2.Name = "maskedTextBox2";
            this.maskedTextBox2.Size = new System.Drawing.Size(70, 21);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.Location = new System.Drawing.Point(260, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "保存商品明细";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(370, 10);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "只含已刮销的发票";
            this.button1.Location = new System.Drawing.Point(10, 36);
            this.button1.Name = "button1";
            this.button1.Text = "生成";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(90, 36);
            this.button2.Name = "button2";
            this.button2.Text = "保存";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Location = new System.Drawing.Point(170, 36);
            this.button3.Name = "button3";
            this.button3.Text = "关闭";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(400, 41);
            this.label1.Name = "label1";
            this.progressBar1.Location = new System.Drawing.Point(255, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(130, 16);
            // 
            // groupBox1 / groupBox2
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 200;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "发票";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.groupBox2.Controls.Add(this.dataGridView2);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "商品明细";
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.saveFileDialog1.Filter = "发票数据(*.xml)|*.xml";
            this.saveFileDialog1.FileOk += new CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // frm_FPSCBQ
            // 
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frm_FPSCBQ";
            this.Text = "发票数据生成";
            this.Load += new System.EventHandler(this.frm_FPSCBQ_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frm_FPSCBQ_Load(object sender, System.EventArgs e)
        {
            sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            // Runs on Load rather than in the constructor, so the date boxes are set before the
            // user first clicks 生成.
            ExportJSFPDataTableSchema.ThisMonth(maskedTextBox1, maskedTextBox2);
        }

        /// <summary>由开票日期在范围内的出口报关单生成发票表头与明细</summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            _startDate = maskedTextBox1.Text;
            _endDate = maskedTextBox2.Text;
            _progress = new frmProgress("正在生成发票数据……");
            _progress.Show(this);
            try
            {
                // Dashes are stripped from ckrq so that it compares as the same eight digits the
                // masks produce. The comparison is by string and includes both ends. 只含已刮销 adds a
                // condition keeping only declarations that have a row in invoicescratch.
                DataSet ds = ExportJSFPDataTableSchema.Fill("replace(ckrq, '-', '') between @start and @end"
                    + (checkBox2.Checked ? " and exists (select 1 from invoicescratch s where s.bgd_id = ckbgd.id)" : ""), "@start", _startDate, "@end", _endDate);
                HeadData = ds.Tables["fp"];
                BodyData = ds.Tables["fpmx"];
                // Assigned only after a successful fill. If Fill throws, the old result stays and
                // nothing below runs.
                _resultTable = HeadData;
            }
            finally
            {
                // Closed in finally so a failed fill never leaves the progress window open.
                _progress.Close();
            }
            dataGridView1.DataSource = HeadData;
            dataGridView2.DataSource = BodyData;
            ExportJSFPDataTableSchema.ShowCaptions(dataGridView1);
            ExportJSFPDataTableSchema.ShowCaptions(dataGridView2);
            label1.Text = "发票 " + HeadData.Rows.Count + " 张，商品 " + BodyData.Rows.Count + " 项";
            ShowMessage(label1.Text);
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Saving needs a finished run with at least one invoice. An empty result is refused
            // the same way as no run.
            if (_resultTable == null || _resultTable.Rows.Count == 0)
            {
                ShowMessage("没有可保存的发票，请先生成");
                return;
            }
            // The suggested name uses the dates of the last run, not what the boxes show now.
            saveFileDialog1.FileName = "发票_" + _startDate + "_" + _endDate + ".xml";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                Save(saveFileDialog1.FileName);
        }

        /// <summary>发票(勾选时连同商品明细)连同其结构写成 XML 文件</summary>
        private void Save(string fileName)
        {
            _fileName = fileName;
            DataSet ds = new DataSet("jsfp");
            // Copies are needed because a DataTable can belong to only one DataSet, and these
            // tables already belong to the one Fill returned.
            ds.Tables.Add(HeadData.Copy());
            // The detail checkbox is read when saving, so it can be changed after generating.
            if (checkBox1.Checked)
                ds.Tables.Add(BodyData.Copy());
            // WriteSchema stores the column types in the file, so it reads back without guessing
            // them.
            ds.WriteXml(_fileName, XmlWriteMode.WriteSchema);
            progressBar1.Value = progressBar1.Maximum;
            ShowMessage("已保存到 " + _fileName);
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The dialog's OK is not cancelled here, so any path the user picks is accepted.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_FPSCBQ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
