using System.Data;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Factory;
using Sky.Tax.Model;
using Sky.Tax.Extend.RunTime;
using Sky.Catch.Model;

namespace Sky.Tax.Extend.Client.PJDY
{
    /// <summary>
    /// Invoice query form. The head data and the body data are kept separately so they can be shown
    /// and exported on their own.
    /// </summary>
    public class frm_PJ_FPCX : Sky.Framework.UI.MyForm
    {
        /// <summary>
        /// Target path of the last export, kept so later steps use the same file.
        /// </summary>
        private string _exportFile;

        /// <summary>
        /// Header rows of the query result. Callers outside this form can replace it, so it may be
        /// null before a query has run.
        /// </summary>
        public DataTable HeadData { get; set; }

        /// <summary>
        /// Detail rows of the query result. Like HeadData, it can be replaced from outside and may
        /// be null.
        /// </summary>
        public DataTable BodyData { get; set; }

        /// <summary>
        /// Invoice detail table. It is a public field, so any caller can reassign it without going
        /// through a property.
        /// </summary>
        public DataTable dtFPMX;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button button1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox textBox1;
        private TextBox textBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label11;
        private Label label12;
        private TextBox textBox10;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox textBox18;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox23;
        private Label label31;
        private TextBox textBox24;
        private DateTimePicker dateTimePicker5;
        private TextBox textBox25;
        private TextBox textBox26;
        private Button button2;
        private Button button3;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Protected so derived forms can bind their own data to this grid.
        /// </summary>
        protected System.Windows.Forms.DataGridView dgv_datalist;
        private TextBox textBox27;
        private TextBox textBox28;
        private Label label32;
        private Label label33;
        private Button button4;
        private SaveFileDialog saveFileDialog1;
        private CheckBox checkBox1;
        private Button button5;

        /// <summary>表头区各项:列名、标题、显示值的控件</summary>
        private object[,] _fields;

        public frm_PJ_FPCX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.checkBox1 = new CheckBox();
            this.label32 = new Label();
            this.textBox27 = new TextBox();
            this.label33 = new Label();
            this.textBox28 = new TextBox();
            this.button1 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.groupBox1 = new GroupBox();
            this.dgv_datalist = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.button2 = new Button();
            this.button3 = new Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.saveFileDialog1 = new SaveFileDialog();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.label4 = new Label();
            this.dateTimePicker3 = new DateTimePicker();
            this.label5 = new Label();
            this.textBox2 = new TextBox();
            this.label6 = new Label();
            this.textBox3 = new TextBox();
            this.label7 = new Label();
            this.textBox4 = new TextBox();
            this.label8 = new Label();
            this.textBox5 = new TextBox();
            this.label9 = new Label();
            this.textBox6 = new TextBox();
            this.label10 = new Label();
            this.textBox7 = new TextBox();
            this.label11 = new Label();
            this.textBox8 = new TextBox();
            this.label12 = new Label();
            this.textBox9 = new TextBox();
            this.label13 = new Label();
            this.textBox10 = new TextBox();
            this.label14 = new Label();
            this.dateTimePicker4 = new DateTimePicker();
            this.label15 = new Label();
            this.textBox11 = new TextBox();
            this.label16 = new Label();
            this.textBox12 = new TextBox();
            this.label17 = new Label();
            this.textBox13 = new TextBox();
            this.label18 = new Label();
            this.textBox14 = new TextBox();
            this.label19 = new Label();
            this.textBox15 = new TextBox();
            this.label20 = new Label();
            this.textBox16 = new TextBox();
            this.label21 = new Label();
            this.textBox17 = new TextBox();
            this.label22 = new Label();
            this.textBox18 = new TextBox();
            this.label23 = new Label();
            this.textBox19 = new TextBox();
            this.label24 = new Label();
            this.textBox20 = new TextBox();
            this.label25 = new Label();
            this.textBox21 = new TextBox();
            this.label26 = new Label();
            this.textBox22 = new TextBox();
            this.label27 = new Label();
            this.textBox23 = new TextBox();
            this.label28 = new Label();
            this.textBox24 = new TextBox();
            this.label29 = new Label();
            this.dateTimePicker5 = new DateTimePicker();
            this.label30 = new Label();
            this.textBox25 = new TextBox();
            this.label31 = new Label();
            this.textBox26 = new TextBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.dateTimePicker1, this.label2, this.dateTimePicker2, this.checkBox1, this.label32, this.textBox27, this.label33, this.textBox28, this.button1, this.button4, this.button5 });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "出口日期从";
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(80, 8);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(100, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 12);
            this.label2.Name = "label2";
            this.label2.Text = "至";
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(205, 8);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(100, 21);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(315, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "发票号";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(380, 12);
            this.label32.Name = "label32";
            this.label32.Text = "从";
            this.textBox27.Location = new System.Drawing.Point(400, 8);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(90, 21);
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(495, 12);
            this.label33.Name = "label33";
            this.label33.Text = "至";
            this.textBox28.Location = new System.Drawing.Point(515, 8);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(90, 21);
            this.button1.Location = new System.Drawing.Point(620, 7);
            this.button1.Name = "button1";
            this.button1.Text = "查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button4.Location = new System.Drawing.Point(700, 7);
            this.button4.Name = "button4";
            this.button4.Text = "导出";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button5.Location = new System.Drawing.Point(780, 7);
            this.button5.Name = "button5";
            this.button5.Text = "关闭";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv_datalist);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "发票";
            this.groupBox1.Width = 330;
            this.dgv_datalist.AllowUserToAddRows = false;
            this.dgv_datalist.Dock = DockStyle.Fill;
            this.dgv_datalist.MultiSelect = false;
            this.dgv_datalist.Name = "dgv_datalist";
            this.dgv_datalist.ReadOnly = true;
            this.dgv_datalist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_datalist.SelectionChanged += new System.EventHandler(this.dgv_datalist_SelectionChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "发票内容";
            _fields = new object[,]
            {
                { "ckfph", this.label3, this.textBox1 },
                { "ckrq", this.label4, this.dateTimePicker3 },
                { "bgdh", this.label5, this.textBox2 },
                { "glh", this.label6, this.textBox3 },
                { "hxdh", this.label7, this.textBox4 },
                { "hgqydm", this.label8, this.textBox5 },
                { "sbny", this.label9, this.textBox6 },
                { "pc", this.label10, this.textBox7 },
                { "tztslx_mc", this.label11, this.textBox8 },
                { "dlzmh", this.label12, this.textBox9 },
                { "yqshzmh", this.label13, this.textBox10 },
                { "ysbrq", this.label14, this.dateTimePicker4 },
                { "bahth", this.label15, this.textBox11 },
                { "dzbqbz", this.label16, this.textBox12 },
                { "source_flag", this.label17, this.textBox13 },
                { "bmdm", this.label18, this.textBox14 },
                { "adder", this.label19, this.textBox15 },
                { "addtime", this.label20, this.textBox16 },
                { "bz", this.label21, this.textBox17 },
                { "tsjgdm", this.label22, this.textBox18 },
                { "hs", this.label23, this.textBox19 },
                { "cksl", this.label24, this.textBox20 },
                { "mylaj", this.label25, this.textBox21 },
                { "ckjhje", this.label26, this.textBox22 },
                { "ytzzsse", this.label27, this.textBox23 },
                { "ytxfsse", this.label28, this.textBox24 },
                { "zssbrq", this.label29, this.dateTimePicker5 },
                { "shrq", this.label30, this.textBox25 },
                { "fkrq", this.label31, this.textBox26 }
            };
            // 表头区:每行两项(标题与显示值),依次排入三个表格
            TableLayoutPanel[] panels = { this.tableLayoutPanel1, this.tableLayoutPanel2, this.tableLayoutPanel3 };
            int[] firsts = { 0, 8, 20, 29 };
            int textBoxes = 0, pickers = 3;
            for (int p = 0; p < panels.Length; p++)
            {
                panels[p].ColumnCount = 4;
                panels[p].Dock = DockStyle.Top;
                panels[p].AutoSize = true;
                panels[p].Name = "tableLayoutPanel" + (p + 1);
                for (int i = firsts[p]; i < firsts[p + 1]; i++)
                {
                    Label label = (Label)_fields[i, 1];
                    Control box = (Control)_fields[i, 2];
                    label.AutoSize = true;
                    label.Anchor = AnchorStyles.Left;
                    label.Name = "label" + (i + 3);
                    box.Width = 160;
                    DateTimePicker picker = box as DateTimePicker;
                    if (picker == null)
                    {
                        ((TextBox)box).ReadOnly = true;
                        box.Name = "textBox" + (++textBoxes);
                    }
                    else
                    {
                        picker.Format = DateTimePickerFormat.Short;
                        picker.ShowCheckBox = true;
                        picker.Checked = false;
                        picker.Enabled = false;
                        box.Name = "dateTimePicker" + (pickers++);
                    }
                    panels[p].Controls.Add(label, (i - firsts[p]) % 2 * 2, (i - firsts[p]) / 2);
                    panels[p].Controls.Add(box, (i - firsts[p]) % 2 * 2 + 1, (i - firsts[p]) / 2);
                }
            }
            this.button2.Dock = DockStyle.Top;
            this.button2.Name = "button2";
            this.button2.Text = "上一张";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Dock = DockStyle.Top;
            this.button3.Name = "button3";
            this.button3.Text = "下一张";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            // 
            // frm_PJ_FPCX
            // 
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frm_PJ_FPCX";
            this.Text = "发票查询";
            this.Load += new System.EventHandler(this.frm_PJ_FPCX_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>表头区的标题取自出口报关单的列说明;默认列出本申报年月的发票</summary>
        private void frm_PJ_FPCX_Load(object sender, System.EventArgs e)
        {
            Sky.Tax.SysPermHelper.TablesRemark table = Sky.Tax.SysPermHelper.TablesRemark.GetTableRemark("ckbgd");
            for (int i = 0; i < _fields.GetLength(0); i++)
            {
                string col = (string)_fields[i, 0];
                ((Label)_fields[i, 1]).Text = col == "hs" ? "商品行数" : table != null && table.Cols[col] != null ? table.Cols[col].Alias : col;
            }
            System.DateTime first = System.DateTime.ParseExact(TaxRunning.Global.UserSetting.SBNY + "01", "yyyyMMdd", null);
            dateTimePicker1.Value = first;
            dateTimePicker2.Value = first.AddMonths(1).AddDays(-1);
        }

        /// <summary>出口日期在范围内(勾选时再按发票号范围)的出口发票</summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            string where = "replace(ckrq, '-', '') between @start and @end";
            if (checkBox1.Checked)
            {
                if (string.CompareOrdinal(textBox27.Text.Trim(), textBox28.Text.Trim()) > 0)
                {
                    ShowMessage("起始发票号不能大于截止发票号");
                    return;
                }
                where += " and ckfph between @fpb and @fpe";
            }
            System.Data.DataSet ds = Sky.Tax.Extend.Client.SJZL.ExportJSFPDataTableSchema.Fill(where, "@start", dateTimePicker1.Value.ToString("yyyyMMdd"), "@end", dateTimePicker2.Value.ToString("yyyyMMdd"),
                "@fpb", textBox27.Text.Trim(), "@fpe", textBox28.Text.Trim());
            HeadData = ds.Tables["fp"];
            BodyData = ds.Tables["fpmx"];
            dgv_datalist.DataSource = HeadData;
            Sky.Tax.Extend.Client.SJZL.ExportJSFPDataTableSchema.ShowCaptions(dgv_datalist);
            groupBox1.Text = "发票 " + HeadData.Rows.Count + " 张";
            ShowMessage(groupBox1.Text);
        }

        /// <summary>所选发票的表头(取其第一项商品的出口报关单)与商品明细</summary>
        private void dgv_datalist_SelectionChanged(object sender, System.EventArgs e)
        {
            if (dgv_datalist.CurrentRow == null || HeadData == null)
                return;
            DataRow head = ((DataRowView)dgv_datalist.CurrentRow.DataBoundItem).Row;
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            DataTable rows = sql.ExecuteDatatable("select * from ckbgd where ckfph = @ckfph order by spdm", sql.Parameter("@ckfph", head["fphm"]));
            dtFPMX = BodyData.Clone();
            foreach (DataRow row in BodyData.Select("fphm = '" + head["fphm"].ToString().Replace("'", "''") + "'"))
                dtFPMX.ImportRow(row);
            dataGridView1.DataSource = dtFPMX;
            Sky.Tax.Extend.Client.SJZL.ExportJSFPDataTableSchema.ShowCaptions(dataGridView1);
            for (int i = 0; i < _fields.GetLength(0); i++)
            {
                string col = (string)_fields[i, 0];
                object value = head.Table.Columns.Contains(col) ? head[col] : rows.Rows.Count > 0 && rows.Columns.Contains(col) ? rows.Rows[0][col] : null;
                DateTimePicker picker = _fields[i, 2] as DateTimePicker;
                System.DateTime date;
                if (picker == null)
                    ((TextBox)_fields[i, 2]).Text = System.Convert.ToString(value);
                else if (System.DateTime.TryParse(System.Convert.ToString(value), out date) || System.DateTime.TryParseExact(System.Convert.ToString(value), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date))
                {
                    picker.Value = date;
                    picker.Checked = true;
                }
                else
                    picker.Checked = false;
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            MoveTo(-1);
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            MoveTo(1);
        }

        private void MoveTo(int step)
        {
            if (dgv_datalist.CurrentRow == null)
                return;
            int index = dgv_datalist.CurrentRow.Index + step;
            if (index >= 0 && index < dgv_datalist.Rows.Count)
                dgv_datalist.CurrentCell = dgv_datalist.Rows[index].Cells[0];
        }

        /// <summary>查到的发票导出为 Excel</summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            if (HeadData == null || HeadData.Rows.Count == 0)
            {
                ShowMessage("没有可导出的发票，请先查询");
                return;
            }
            saveFileDialog1.FileName = "发票_" + dateTimePicker1.Value.ToString("yyyyMMdd") + "_" + dateTimePicker2.Value.ToString("yyyyMMdd") + ".xls";
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            _exportFile = saveFileDialog1.FileName;
            new ExcelHelper_NPOI().ExportDataTableToExcel(HeadData, _exportFile);
            ShowMessage("已导出到 " + _exportFile);
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_PJ_FPCX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
