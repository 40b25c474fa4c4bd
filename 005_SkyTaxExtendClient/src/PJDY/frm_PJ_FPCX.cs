using System.Data;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Framework.Helper;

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
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.label3.AutoSize = true;
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.Name = "label3";
            this.textBox1.Name = "textBox1";
            this.textBox1.Width = 160;
            this.textBox1.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 1, 0);
            this.label4.AutoSize = true;
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.Name = "label4";
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Width = 160;
            this.dateTimePicker3.Format = DateTimePickerFormat.Short;
            this.dateTimePicker3.ShowCheckBox = true;
            this.dateTimePicker3.Checked = false;
            this.dateTimePicker3.Enabled = false;
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker3, 3, 0);
            this.label5.AutoSize = true;
            this.label5.Anchor = AnchorStyles.Left;
            this.label5.Name = "label5";
            this.textBox2.Name = "textBox2";
            this.textBox2.Width = 160;
            this.textBox2.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox2, 1, 1);
            this.label6.AutoSize = true;
            this.label6.Anchor = AnchorStyles.Left;
            this.label6.Name = "label6";
            this.textBox3.Name = "textBox3";
            this.textBox3.Width = 160;
            this.textBox3.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox3, 3, 1);
            this.label7.AutoSize = true;
            this.label7.Anchor = AnchorStyles.Left;
            this.label7.Name = "label7";
            this.textBox4.Name = "textBox4";
            this.textBox4.Width = 160;
            this.textBox4.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox4, 1, 2);
            this.label8.AutoSize = true;
            this.label8.Anchor = AnchorStyles.Left;
            this.label8.Name = "label8";
            this.textBox5.Name = "textBox5";
            this.textBox5.Width = 160;
            this.textBox5.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox5, 3, 2);
            this.label9.AutoSize = true;
            this.label9.Anchor = AnchorStyles.Left;
            this.label9.Name = "label9";
            this.textBox6.Name = "textBox6";
            this.textBox6.Width = 160;
            this.textBox6.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox6, 1, 3);
            this.label10.AutoSize = true;
            this.label10.Anchor = AnchorStyles.Left;
            this.label10.Name = "label10";
            this.textBox7.Name = "textBox7";
            this.textBox7.Width = 160;
            this.textBox7.ReadOnly = true;
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox7, 3, 3);
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.Dock = DockStyle.Top;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.label11.AutoSize = true;
            this.label11.Anchor = AnchorStyles.Left;
            this.label11.Name = "label11";
            this.textBox8.Name = "textBox8";
            this.textBox8.Width = 160;
            this.textBox8.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox8, 1, 0);
            this.label12.AutoSize = true;
            this.label12.Anchor = AnchorStyles.Left;
            this.label12.Name = "label12";
            this.textBox9.Name = "textBox9";
            this.textBox9.Width = 160;
            this.textBox9.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label12, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox9, 3, 0);
            this.label13.AutoSize = true;
            this.label13.Anchor = AnchorStyles.Left;
            this.label13.Name = "label13";
            this.textBox10.Name = "textBox10";
            this.textBox10.Width = 160;
            this.textBox10.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox10, 1, 1);
            this.label14.AutoSize = true;
            this.label14.Anchor = AnchorStyles.Left;
            this.label14.Name = "label14";
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Width = 160;
            this.dateTimePicker4.Format = DateTimePickerFormat.Short;
            this.dateTimePicker4.ShowCheckBox = true;
            this.dateTimePicker4.Checked = false;
            this.dateTimePicker4.Enabled = false;
            this.tableLayoutPanel2.Controls.Add(this.label14, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePicker4, 3, 1);
            this.label15.AutoSize = true;
            this.label15.Anchor = AnchorStyles.Left;
            this.label15.Name = "label15";
            this.textBox11.Name = "textBox11";
            this.textBox11.Width = 160;
            this.textBox11.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox11, 1, 2);
            this.label16.AutoSize = true;
            this.label16.Anchor = AnchorStyles.Left;
            this.label16.Name = "label16";
            this.textBox12.Name = "textBox12";
            this.textBox12.Width = 160;
            this.textBox12.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label16, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox12, 3, 2);
            this.label17.AutoSize = true;
            this.label17.Anchor = AnchorStyles.Left;
            this.label17.Name = "label17";
            this.textBox13.Name = "textBox13";
            this.textBox13.Width = 160;
            this.textBox13.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label17, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox13, 1, 3);
            this.label18.AutoSize = true;
            this.label18.Anchor = AnchorStyles.Left;
            this.label18.Name = "label18";
            this.textBox14.Name = "textBox14";
            this.textBox14.Width = 160;
            this.textBox14.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label18, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBox14, 3, 3);
            this.label19.AutoSize = true;
            this.label19.Anchor = AnchorStyles.Left;
            this.label19.Name = "label19";
            this.textBox15.Name = "textBox15";
            this.textBox15.Width = 160;
            this.textBox15.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label19, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.textBox15, 1, 4);
            this.label20.AutoSize = true;
            this.label20.Anchor = AnchorStyles.Left;
            this.label20.Name = "label20";
            this.textBox16.Name = "textBox16";
            this.textBox16.Width = 160;
            this.textBox16.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label20, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.textBox16, 3, 4);
            this.label21.AutoSize = true;
            this.label21.Anchor = AnchorStyles.Left;
            this.label21.Name = "label21";
            this.textBox17.Name = "textBox17";
            this.textBox17.Width = 160;
            this.textBox17.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label21, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.textBox17, 1, 5);
            this.label22.AutoSize = true;
            this.label22.Anchor = AnchorStyles.Left;
            this.label22.Name = "label22";
            this.textBox18.Name = "textBox18";
            this.textBox18.Width = 160;
            this.textBox18.ReadOnly = true;
            this.tableLayoutPanel2.Controls.Add(this.label22, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.textBox18, 3, 5);
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.Dock = DockStyle.Top;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.label23.AutoSize = true;
            this.label23.Anchor = AnchorStyles.Left;
            this.label23.Name = "label23";
            this.textBox19.Name = "textBox19";
            this.textBox19.Width = 160;
            this.textBox19.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox19, 1, 0);
            this.label24.AutoSize = true;
            this.label24.Anchor = AnchorStyles.Left;
            this.label24.Name = "label24";
            this.textBox20.Name = "textBox20";
            this.textBox20.Width = 160;
            this.textBox20.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label24, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox20, 3, 0);
            this.label25.AutoSize = true;
            this.label25.Anchor = AnchorStyles.Left;
            this.label25.Name = "label25";
            this.textBox21.Name = "textBox21";
            this.textBox21.Width = 160;
            this.textBox21.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label25, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox21, 1, 1);
            this.label26.AutoSize = true;
            this.label26.Anchor = AnchorStyles.Left;
            this.label26.Name = "label26";
            this.textBox22.Name = "textBox22";
            this.textBox22.Width = 160;
            this.textBox22.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label26, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBox22, 3, 1);
            this.label27.AutoSize = true;
            this.label27.Anchor = AnchorStyles.Left;
            this.label27.Name = "label27";
            this.textBox23.Name = "textBox23";
            this.textBox23.Width = 160;
            this.textBox23.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label27, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBox23, 1, 2);
            this.label28.AutoSize = true;
            this.label28.Anchor = AnchorStyles.Left;
            this.label28.Name = "label28";
            this.textBox24.Name = "textBox24";
            this.textBox24.Width = 160;
            this.textBox24.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label28, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBox24, 3, 2);
            this.label29.AutoSize = true;
            this.label29.Anchor = AnchorStyles.Left;
            this.label29.Name = "label29";
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Width = 160;
            this.dateTimePicker5.Format = DateTimePickerFormat.Short;
            this.dateTimePicker5.ShowCheckBox = true;
            this.dateTimePicker5.Checked = false;
            this.dateTimePicker5.Enabled = false;
            this.tableLayoutPanel3.Controls.Add(this.label29, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.dateTimePicker5, 1, 3);
            this.label30.AutoSize = true;
            this.label30.Anchor = AnchorStyles.Left;
            this.label30.Name = "label30";
            this.textBox25.Name = "textBox25";
            this.textBox25.Width = 160;
            this.textBox25.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label30, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.textBox25, 3, 3);
            this.label31.AutoSize = true;
            this.label31.Anchor = AnchorStyles.Left;
            this.label31.Name = "label31";
            this.textBox26.Name = "textBox26";
            this.textBox26.Width = 160;
            this.textBox26.ReadOnly = true;
            this.tableLayoutPanel3.Controls.Add(this.label31, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.textBox26, 1, 4);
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

        /// <summary>查到的发票(或所选发票的明细)导出为 Excel</summary>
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
