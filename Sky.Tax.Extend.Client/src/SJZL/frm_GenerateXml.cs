using System;
using System.Data;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Extend.Factory;
using Sky.Framework.Helper;

using System.Threading;

namespace Sky.Tax.Extend.Client.SJZL
{
    /// <summary>
    /// Generates filing XML for a date range on a background thread, showing progress as it goes.
    /// </summary>
    public class frm_GenerateXml : Sky.Framework.UI.MyForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label1;
        private CheckBox checkBox1;
        private Button button1;
        private GroupBox groupBox1;
        private Button button2;
        private MaskedTextBox maskedTextBox1;
        private MaskedTextBox maskedTextBox2;
        private Label label2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private SaveFileDialog saveFileDialog1;
        private Button button3;
        private Sky.Framework.Helper.IDatabaseAccess _sqlHelper;
        private Thread _workThread;
        private frmProgress _progress;
        private string _startDate;
        private string _endDate;
        /// <summary>
        /// Readonly, so the output folder is fixed when the form is created.
        /// </summary>
        private readonly string _outputFolder;
        /// <summary>
        /// Cancellation request read by the worker thread; it stops at its next check.
        /// </summary>
        private bool _isCancelled;
        /// <summary>
        /// Total and done counts give the progress fraction. Guard against a total of zero before
        /// dividing.
        /// </summary>
        private int _totalCount;
        private int _doneCount;

        public DataTable HeadData { get; set; }

        private DataTable _bodyData;

        public frm_GenerateXml()
        {
            _outputFolder = System.IO.Path.Combine(TaxRunning.Global.GetFullPath(Sky.Tax.Extend.Factory.ConfigTable.Common["data"].ToString()), "XML");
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
            this.checkBox1 = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.saveFileDialog1 = new SaveFileDialog();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.maskedTextBox1, this.label2, this.maskedTextBox2, this.checkBox1, this.button1, this.button2, this.button3 });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "开票日期从";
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
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(255, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "覆盖已有文件";
            this.button1.Location = new System.Drawing.Point(360, 7);
            this.button1.Name = "button1";
            this.button1.Text = "查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(440, 7);
            this.button2.Name = "button2";
            this.button2.Text = "生成XML";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Location = new System.Drawing.Point(520, 7);
            this.button3.Name = "button3";
            this.button3.Text = "取消";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // frm_GenerateXml
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frm_GenerateXml";
            this.Text = "生成备案XML";
            this.Load += new System.EventHandler(this.frm_GenerateXml_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>出口报关单中满足条件的发票</summary>
        private void QueryData(string where)
        {
            DataSet ds = ExportJSFPDataTableSchema.Fill(where, "@start", _startDate, "@end", _endDate);
            HeadData = ds.Tables["fp"];
            _bodyData = ds.Tables["fpmx"];
            dataGridView1.DataSource = HeadData;
            ExportJSFPDataTableSchema.ShowCaptions(dataGridView1);
            groupBox1.Text = "发票 " + HeadData.Rows.Count + " 张，XML 写入 " + _outputFolder;
        }

        private void frm_GenerateXml_Load(object sender, EventArgs e)
        {
            _sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            ExportJSFPDataTableSchema.ThisMonth(maskedTextBox1, maskedTextBox2);
            groupBox1.Text = "XML 写入 " + _outputFolder;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            _startDate = maskedTextBox1.Text;
            _endDate = maskedTextBox2.Text;
            QueryData("replace(ckrq, '-', '') between @start and @end");
        }

        /// <summary>在后台线程为每张发票写一个 XML 文件(发票号.xml),已有的文件不勾选覆盖时跳过</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (HeadData == null || HeadData.Rows.Count == 0)
            {
                ShowMessage("没有可生成的发票，请先查询");
                return;
            }
            if (_workThread != null && _workThread.IsAlive)
                return;
            System.IO.Directory.CreateDirectory(_outputFolder);
            _isCancelled = false;
            _totalCount = HeadData.Rows.Count;
            _doneCount = 0;
            bool overwrite = checkBox1.Checked;
            _progress = new frmProgress("正在生成 XML……");
            _progress.Show(this);
            _workThread = new Thread(delegate()
            {
                int written = 0;
                foreach (DataRow head in HeadData.Rows)
                {
                    if (_isCancelled)
                        break;
                    string file = System.IO.Path.Combine(_outputFolder, head["fphm"] + ".xml");
                    if (overwrite || !System.IO.File.Exists(file))
                    {
                        ExportDataSchema.ToXml(head, _bodyData.Select("fphm = '" + head["fphm"].ToString().Replace("'", "''") + "'")).Save(file);
                        written++;
                    }
                    _doneCount++;
                    BeginInvoke(new MethodInvoker(delegate() { _progress.Message = "已处理 " + _doneCount + " / " + _totalCount; }));
                }
                BeginInvoke(new MethodInvoker(delegate()
                {
                    _progress.Close();
                    ShowMessage((_isCancelled ? "已取消，" : "") + "写出 " + written + " 个 XML 文件到 " + _outputFolder);
                }));
            });
            _workThread.IsBackground = true;
            _workThread.Start();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            _isCancelled = true;
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_GenerateXml()
        {
            ElberexCopyRight.Startup();
        }
    }
}
