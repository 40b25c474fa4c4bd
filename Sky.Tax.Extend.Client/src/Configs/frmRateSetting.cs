/*
 * Edits one tax rate per month plus three rate settings. The Load handler builds a label and a
 * MyTextBox for each of the twelve months in the four-column table, naming them from the format
 * constants so that Input can find a box again. LoadData then fills the boxes from the monthrate
 * table and the settings from SystemConfigFactory.LoadRateCfg. Saving checks every month against
 * the sl column's type before writing any month, then saves the months and the settings and
 * reloads. Cancel re-reads everything, which discards edits, and Exit closes.
 */
using Sky.Framework.UI;
using Sky.Tax.Model;
using Sky.Tax.SysPermHelper;
using MyTextBox = Sky.Tax.UIControls.MyTextBox;
using System.Collections.Generic;
using System.Data;
using Sky.Framework.ORMap;
using Sky.Tax.ExtFactory;
using Sky.Tax.Extend.Factory;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Form for the monthly rate settings. Monthrates is null until m_Monthrates is assigned.
    /// </summary>
    public class frmRateSetting : MyForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private ComboBox combSkSjjg;
        private Label label8;
        private ComboBox cmbPriceType;
        private Label label9;
        private Button btnOk;
        private Button btnCancel;
        private Button btnExit;
        private Panel panel2;
        private Label label10;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private MyTextBox txtHdslSet;

        /// <summary>
        /// Scratch slot reused by LoadData and btnOk_Click for each month's lookup, so after either
        /// runs it holds December's record or null.
        /// </summary>
        private Monthrate myMonthrate;
        /// <summary>
        /// Hands out the backing list itself, so callers that change it change this form's data.
        /// </summary>
        public IList<Monthrate> Monthrates { get { return m_Monthrates; } }
        /// <summary>
        /// Names for generated controls, with a double underscore between the two parts; arguments
        /// 3 and 5 give "ctr_3__5".
        /// </summary>
        private const string INPUT_CONTROL_FORMAT_NAME = "ctr_{0}__{1}";
        /// <summary>
        /// Labels follow the same pattern, so month 3 with column sl gives lab_3__sl.
        /// </summary>
        private const string LABEL_CONTROL_FORMAT_NAME = "lab_{0}__{1}";

        /// <summary>
        /// LoadData assigns a new list on every call, so a list obtained earlier through Monthrates
        /// keeps the old records after a save or cancel.
        /// </summary>
        private IList<Monthrate> m_Monthrates;
        /// <summary>
        /// Set in the Load handler and read again in btnOk_Click for the sl column's type and
        /// alias.
        /// </summary>
        private ColsRemarkCollection m_HsslColsRemarkCollection;

        /// <summary>
        /// Runs once for the type, before the first instance is built.
        /// </summary>
        static frmRateSetting()
        {
            ElberexCopyRight.Startup();
        }

        public frmRateSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.combSkSjjg = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbPriceType = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHdslSet = new MyTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label8, this.combSkSjjg, this.label9, this.cmbPriceType, this.btnOk, this.btnCancel, this.btnExit });
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Text = "税款数据结果：";
            // 
            // combSkSjjg
            // 
            this.combSkSjjg.Location = new System.Drawing.Point(104, 11);
            this.combSkSjjg.Name = "combSkSjjg";
            this.combSkSjjg.Size = new System.Drawing.Size(110, 20);
            this.combSkSjjg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combSkSjjg.Items.AddRange(new object[] { "四舍五入", "截位" });
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(230, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 20);
            this.label9.Text = "价格类型：";
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Location = new System.Drawing.Point(302, 11);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(110, 20);
            this.cmbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceType.Items.AddRange(new object[] { "FOB", "CIF", "C&F" });
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(440, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(521, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(602, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 36);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label10, this.txtHdslSet });
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 20);
            this.label10.Text = "核定税率：";
            // 
            // txtHdslSet
            // 
            this.txtHdslSet.Location = new System.Drawing.Point(104, 7);
            this.txtHdslSet.Name = "txtHdslSet";
            this.txtHdslSet.Size = new System.Drawing.Size(110, 21);
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "各月税率";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutPanel1 });
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 6;
            // 
            // frmRateSetting
            // 
            this.ClientSize = new System.Drawing.Size(800, 360);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmRateSetting";
            this.Text = "月度税率设置";
            this.Load += new System.EventHandler(this.frmRateSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>十二个月</summary>
        private static List<SkyMonth> Months()
        {
            // A fresh list on each call, with months 1 to 12 and text such as 5月 for month 5.
            List<SkyMonth> months = new List<SkyMonth>();
            for (int i = 1; i <= 12; i++)
                months.Add(new SkyMonth { MonthNo = i, MonthText = i + "月" });
            return months;
        }

        /// <summary>按月生成税率的标签与输入框(名为 lab_月份__sl、ctr_月份__sl),读出各月税率与设置</summary>
        private void frmRateSetting_Load(object sender, System.EventArgs e)
        {
            m_HsslColsRemarkCollection = TablesRemark.GetTableRemark(TABLE_NAME).Cols;
            // The sl column's alias becomes the middle of every month label, for example the month
            // text, then the alias, then the colon.
            string caption = m_HsslColsRemarkCollection[COL_SL].Alias;
            foreach (SkyMonth month in Months())
            {
                Label label = new Label();
                // COL_SL fills the second slot, so month 3 gets lab_3__sl and ctr_3__sl, the name
                // Input looks up later.
                label.Name = string.Format(LABEL_CONTROL_FORMAT_NAME, month.MonthNo, COL_SL);
                label.Text = month.MonthText + caption + "：";
                label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                MyTextBox input = new MyTextBox();
                input.Name = string.Format(INPUT_CONTROL_FORMAT_NAME, month.MonthNo, COL_SL);
                // Each month takes two cells, label then box, so the four columns hold two months
                // per row and twelve months fill the six rows.
                tableLayoutPanel1.Controls.Add(label);
                tableLayoutPanel1.Controls.Add(input);
            }
            // LoadData must come after the boxes exist, because it reaches them by name through
            // Input.
            LoadData();
        }

        private void LoadData()
        {
            m_Monthrates = new List<Monthrate>();
            foreach (DataRow row in new TbInfo(TABLE_NAME).Select(COL_YF).Rows)
                m_Monthrates.Add(new Monthrate(row));
            foreach (SkyMonth month in Months())
            {
                // The cast works because LoadData always creates a List; Find returns the first
                // record for the month, or null when there is none.
                myMonthrate = ((List<Monthrate>)m_Monthrates).Find(m => m.Yf == month.MonthNo);
                // A month with no stored record shows an empty box.
                Input(month).Text = myMonthrate == null ? "" : myMonthrate.Sl.ToString();
            }
            ObjectModel model = SystemConfigFactory.LoadRateCfg();
            combSkSjjg.SelectedItem = model["SkSjjg"];
            cmbPriceType.SelectedItem = model["PriceType"];
            txtHdslSet.Text = model["HdslSet"];
        }

        private Control Input(SkyMonth month)
        {
            // The string indexer returns null when no control has that name.
            return tableLayoutPanel1.Controls[string.Format(INPUT_CONTROL_FORMAT_NAME, month.MonthNo, COL_SL)];
        }

        /// <summary>各月税率按税率列的类型校验,不合时提示且不保存;合格时写入</summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // This first pass only converts. One bad month shows its message and returns before
            // any month or setting is written.
            ColsRemark col = m_HsslColsRemarkCollection[COL_SL];
            Dictionary<int, object> rates = new Dictionary<int, object>();
            object value;
            string error;
            foreach (SkyMonth month in Months())
            {
                // An empty box is also passed to TryConvert, so whether a blank month is accepted
                // depends on the column's data type.
                if (!col.DataType.TryConvert(Input(month).Text.Trim(), out value, out error))
                {
                    ShowMessage(month.MonthText + col.Alias + error);
                    return;
                }
                rates[month.MonthNo] = value;
            }
            TbInfo table = new TbInfo(TABLE_NAME);
            foreach (SkyMonth month in Months())
            {
                // The ID comes from the list as last loaded; a month with no record passes null to
                // Save.
                myMonthrate = ((List<Monthrate>)m_Monthrates).Find(m => m.Yf == month.MonthNo);
                Dictionary<string, object> values = new Dictionary<string, object>();
                values[COL_YF] = month.MonthNo;
                values[COL_SL] = rates[month.MonthNo];
                table.Save(myMonthrate == null ? null : myMonthrate.ID, values);
            }
            // The configuration is loaded fresh and only its three rate items are overwritten
            // before Save.
            ObjectModel model = SystemConfigFactory.LoadRateCfg();
            model["SkSjjg"] = System.Convert.ToString(combSkSjjg.SelectedItem);
            model["PriceType"] = System.Convert.ToString(cmbPriceType.SelectedItem);
            model["HdslSet"] = txtHdslSet.Text.Trim();
            model.Save();
            // Reloading picks up the rows just written, so a second save in the same session finds
            // them and passes their IDs.
            LoadData();
            ShowMessage("保存成功");
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Re-reading the table and settings throws away every unsaved edit in the boxes and
            // combos.
            LoadData();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private const string TABLE_NAME = "monthrate";
        private const string COL_YF = "yf";
        private const string COL_SL = "sl";
    }

    /// <summary>
    /// Pairs a month number with its display text.
    /// </summary>
    internal class SkyMonth
    {
        /// <summary>
        /// Months builds these with MonthNo from 1 to 12, matched against Monthrate.Yf.
        /// </summary>
        public int MonthNo { get; set; }
        public string MonthText { get; set; }
    }
}
