/*
 * Lists and adds invoice-amount rules in kp_jess for a range of year-months. ReadYearMonth
 * validates the two masked boxes and stores them in strStartYearMonth and strEndYearMonth. The
 * search and add handlers both read those fields, so it must run first in each. Add writes one row
 * per month in the range in a single batch, then reruns the search to show the result.
 */
using Sky.Framework.Helper;
using Sky.Tax.UIControls;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form for invoice amount checks, bounded by a start and end year-month.
    /// </summary>
    public class frmKPJESS : Sky.Framework.UI.MyForm
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// A six-digit mask; partly filled input fails the parse in ReadYearMonth.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRule;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnAdd;
        private Sky.Tax.UIControls.DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colid;
        private DataGridViewTextBoxColumn colhzrq;
        private DataGridViewTextBoxColumn colrule;
        private DataGridViewTextBoxColumn coltype;
        private DataGridViewTextBoxColumn colSpDm;
        private DataGridViewTextBoxColumn colSpMc;
        private DataGridViewTextBoxColumn colCjr;

        private Sky.Framework.Helper.IDatabaseAccess dataAccess;
        /// <summary>
        /// 起始年月
        /// </summary>
        private string strStartYearMonth;
        /// <summary>
        /// 截止年月
        /// </summary>
        private string strEndYearMonth;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so Startup
        /// always precedes form construction.
        /// </summary>
        static frmKPJESS()
        {
            ElberexCopyRight.Startup();
        }

        private const string TABLE_NAME = "kp_jess";

        public frmKPJESS()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEnd = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRule = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dataGridView1 = new Sky.Tax.UIControls.DataGridView();
            this.colid = new DataGridViewTextBoxColumn();
            this.colhzrq = new DataGridViewTextBoxColumn();
            this.colrule = new DataGridViewTextBoxColumn();
            this.coltype = new DataGridViewTextBoxColumn();
            this.colSpDm = new DataGridViewTextBoxColumn();
            this.colSpMc = new DataGridViewTextBoxColumn();
            this.colCjr = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.txtStart, this.label2, this.txtEnd, this.label4, this.txtRule, this.btnSearch, this.btnAdd });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "起始年月";
            this.txtStart.Location = new System.Drawing.Point(70, 8);
            this.txtStart.Mask = "000000";
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(60, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(140, 12);
            this.label2.Name = "label2";
            this.label2.Text = "截止年月";
            this.txtEnd.Location = new System.Drawing.Point(200, 8);
            this.txtEnd.Mask = "000000";
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(60, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(270, 12);
            this.label4.Name = "label4";
            this.label4.Text = "开票金额上限";
            this.txtRule.Location = new System.Drawing.Point(350, 8);
            this.txtRule.Name = "txtRule";
            this.txtRule.Size = new System.Drawing.Size(100, 21);
            this.btnSearch.Location = new System.Drawing.Point(460, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnAdd.Location = new System.Drawing.Point(540, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "添加规则";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.colid, this.colhzrq, this.colrule, this.coltype, this.colSpDm, this.colSpMc, this.colCjr });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.colid.DataPropertyName = "id";
            this.colid.Name = "colid";
            this.colid.Visible = false;
            this.colhzrq.DataPropertyName = "hzrq";
            this.colhzrq.HeaderText = "年月";
            this.colhzrq.Name = "colhzrq";
            this.colrule.DataPropertyName = "rule";
            this.colrule.HeaderText = "规则";
            this.colrule.Name = "colrule";
            this.coltype.DataPropertyName = "type";
            this.coltype.HeaderText = "类型";
            this.coltype.Name = "coltype";
            this.colSpDm.DataPropertyName = "spdm";
            this.colSpDm.HeaderText = "商品代码";
            this.colSpDm.Name = "colSpDm";
            this.colSpMc.DataPropertyName = "spmc";
            this.colSpMc.HeaderText = "商品名称";
            this.colSpMc.Name = "colSpMc";
            this.colCjr.DataPropertyName = "cjr";
            this.colCjr.HeaderText = "创建人";
            this.colCjr.Name = "colCjr";
            // 
            // frmKPJESS
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "frmKPJESS";
            this.Text = "开票金额审核规则";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>起止年月须为 yyyyMM 且起始不晚于截止</summary>
        private bool ReadYearMonth()
        {
            System.DateTime d;
            strStartYearMonth = txtStart.Text.Trim();
            strEndYearMonth = txtEnd.Text.Trim();
            // Appending "01" and parsing as yyyyMMdd rejects a month of 13 and non-numeric text.
            // Once both are valid six-digit values, ordinal comparison orders them like dates.
            if (!System.DateTime.TryParseExact(strStartYearMonth + "01", "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)
                || !System.DateTime.TryParseExact(strEndYearMonth + "01", "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)
                || string.CompareOrdinal(strStartYearMonth, strEndYearMonth) > 0)
            {
                ShowMessage("起止年月须为6位年月(如 202501),且起始不晚于截止");
                return false;
            }
            return true;
        }

        /// <summary>列出起止年月内的规则</summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            if (!ReadYearMonth())
                return;
            dataAccess = Sky.Tax.Factory.SqlHelper.Create();
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            // BETWEEN includes both ends and compares hzrq as text, which matches the yyyyMM
            // values written by Add.
            dataGridView1.DataSource = sql.ExecuteDatatable("select id, hzrq, rule, type, spdm, spmc, cjr from " + TABLE_NAME + " where hzrq between @start and @end order by hzrq",
                sql.Parameter("@start", strStartYearMonth), sql.Parameter("@end", strEndYearMonth));
        }

        /// <summary>为起止年月内的每个月添加一条开票金额上限规则</summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (!ReadYearMonth())
                return;
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<System.Data.Common.DbParameter[]> paras = new System.Collections.Generic.List<System.Data.Common.DbParameter[]>();
            // Steps one month at a time from the start and compares the yyyyMM text with the end.
            // For example, November of one year through February of the next gives four rows.
            for (System.DateTime m = System.DateTime.ParseExact(strStartYearMonth, "yyyyMM", null); m.ToString("yyyyMM").CompareTo(strEndYearMonth) <= 0; m = m.AddMonths(1))
            {
                // type is fixed, spdm and spmc are empty, and rule is the trimmed box text with no
                // numeric check.
                texts.Add("insert into " + TABLE_NAME + " (id, hzrq, rule, type, spdm, spmc, cjr) values (@id, @hzrq, @rule, '开票金额', '', '', @cjr)");
                // Each row gets a new Guid id, and cjr is the session's Chinese user name.
                paras.Add(new System.Data.Common.DbParameter[] { sql.Parameter("@id", System.Guid.NewGuid().ToString()), sql.Parameter("@hzrq", m.ToString("yyyyMM")),
                    sql.Parameter("@rule", txtRule.Text.Trim()), sql.Parameter("@cjr", Sky.Tax.RunTime.TaxRunning.Global.UserNameCHS) });
            }
            // All inserts go in one ExecuteNonQuery call; texts[i] runs with paras[i].
            sql.ExecuteNonQuery(texts.ToArray(), paras.ToArray());
            // Refreshes the grid using the same range.
            btnSearch_Click(sender, e);
            ShowMessage("已添加 " + texts.Count + " 条规则");
        }
    }
}
