/*
 * Moves invoice rows of table ckbgd between the database and an .xls file, within an
 * invoice-number range and an optional bgdh range. The Load handler sets up the shared helper, the
 * table remarks and the DataImporter. btnAddTaxFile picks the file path for the chosen mode, and
 * btnImport_Click either writes the selected rows to the file or reads file rows, filters them and
 * hands them to the importer. The grid then shows the exported rows or the importer's messages.
 */
using System.Data;
using Sky.Framework;
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.ImportHandler;
using Sky.Tax.RunTime;

namespace Sky.Tax.Extend.Client.SJZL
{
	/// <summary>
	/// Invoice export form. It keeps two database handles, a protected one for derived forms and a
	/// private one for the tax database.
	/// </summary>
	public class frm_FPDC : MyForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAddTaxFile;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox dpID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnImport;
		/// <summary>
		/// Begin and end masked boxes bound the range. The second pair does the same for invoice
		/// codes.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox txtBegin;
		private System.Windows.Forms.MaskedTextBox txtEnd;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnExit; 
		private System.Windows.Forms.CheckBox chkAutoFix;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
		/// <summary>
		/// btnImport_Click uses txtFpdmBegin and txtFpdmEnd as the bounds on bgdh.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox txtFpdmEnd;
		private System.Windows.Forms.MaskedTextBox txtFpdmBegin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Readonly, so these can be set only here or in a constructor.
        /// </summary>
        private readonly string sqlSelect;
        private readonly string sqlDelete;
        private readonly string sqlExists;
        private readonly string sqlText4;
        private readonly string sqlText5;
        private readonly string sqlText6;
        /// <summary>
        /// Assigned in the Load handler. The delete in btnImport_Click runs through it, while the
        /// selects there go through SqlHelper.Instance().
        /// </summary>
        protected IDatabaseAccess sqlHelper;
        /// <summary>
        /// The Load handler assigns the same object as sqlHelper, so both fields refer to one
        /// handle.
        /// </summary>
        private IDatabaseAccess m_TaxDbAccess;
        /// <summary>
        /// m_DbFile and m_TableName describe the source. m_ImportTable is held separately from
        /// m_TableName.
        /// </summary>
        private string m_DbFile;
        private string m_TableName;
        private DataImporter dataImporter;
        private Sky.Tax.SysPermHelper.TablesRemark tablesRemark;
        private Sky.Tax.ImportHandler.Config importConfig;
        private ColAttributeCollection colAttributes;
        /// <summary>
        /// Passed with the form's Name to the import Config built in the Load handler.
        /// </summary>
        private string m_ImportTable;

        /// <summary>
        /// Empty by default. Derived forms may override it, and the base adds no work.
        /// </summary>
        protected virtual void OnBeforeImportData()
        {
        }

        public frm_FPDC()
        {
            m_TableName = "ckbgd";
            m_ImportTable = "ckbgd";
            // 按发票号(及报关单号)范围取出;自动修正时删去发票已有的行;发票的某项商品是否已有
            sqlSelect = "select * from ckbgd where ckfph between @fpb and @fpe and (@bgb = '' or bgdh between @bgb and @bge) order by ckfph, spdm";
            sqlDelete = "delete from ckbgd where ckfph = @ckfph";
            sqlExists = "select count(*) from ckbgd where ckfph = @ckfph and spdm = @spdm";
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dpID = new System.Windows.Forms.ComboBox();
            this.btnAddTaxFile = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBegin = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEnd = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFpdmBegin = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFpdmEnd = new System.Windows.Forms.MaskedTextBox();
            this.chkAutoFix = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.dpID, this.btnAddTaxFile, this.label3, this.label7, this.txtBegin, this.label8, this.txtEnd,
                this.label4, this.txtFpdmBegin, this.label5, this.txtFpdmEnd, this.chkAutoFix, this.checkBox1, this.btnImport, this.btnExit, this.progressBar1 });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 100;
            this.panel1.Name = "panel1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "方式";
            this.dpID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dpID.Items.AddRange(new object[] { "导出", "导入" });
            this.dpID.Location = new System.Drawing.Point(45, 8);
            this.dpID.Name = "dpID";
            this.dpID.Size = new System.Drawing.Size(70, 20);
            this.btnAddTaxFile.Location = new System.Drawing.Point(125, 7);
            this.btnAddTaxFile.Name = "btnAddTaxFile";
            this.btnAddTaxFile.Size = new System.Drawing.Size(90, 23);
            this.btnAddTaxFile.Text = "选择文件...";
            this.btnAddTaxFile.Click += new System.EventHandler(this.btnAddTaxFile_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(225, 12);
            this.label3.Name = "label3";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 42);
            this.label7.Name = "label7";
            this.label7.Text = "发票号从";
            this.txtBegin.Location = new System.Drawing.Point(70, 38);
            this.txtBegin.Name = "txtBegin";
            this.txtBegin.Size = new System.Drawing.Size(100, 21);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(175, 42);
            this.label8.Name = "label8";
            this.label8.Text = "至";
            this.txtEnd.Location = new System.Drawing.Point(195, 38);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(100, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(310, 42);
            this.label4.Name = "label4";
            this.label4.Text = "报关单号从";
            this.txtFpdmBegin.Location = new System.Drawing.Point(380, 38);
            this.txtFpdmBegin.Name = "txtFpdmBegin";
            this.txtFpdmBegin.Size = new System.Drawing.Size(130, 21);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(515, 42);
            this.label5.Name = "label5";
            this.label5.Text = "至";
            this.txtFpdmEnd.Location = new System.Drawing.Point(535, 38);
            this.txtFpdmEnd.Name = "txtFpdmEnd";
            this.txtFpdmEnd.Size = new System.Drawing.Size(130, 21);
            this.chkAutoFix.AutoSize = true;
            this.chkAutoFix.Location = new System.Drawing.Point(10, 70);
            this.chkAutoFix.Name = "chkAutoFix";
            this.chkAutoFix.Text = "导入时以文件中的发票替换已有的发票";
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(280, 70);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "只处理有报关单号的";
            this.btnImport.Location = new System.Drawing.Point(450, 66);
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "执行";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnExit.Location = new System.Drawing.Point(530, 66);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.progressBar1.Location = new System.Drawing.Point(615, 70);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(120, 16);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "结果";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            // 
            // frm_FPDC
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frm_FPDC";
            this.Text = "发票数据导出导入";
            this.Load += new System.EventHandler(this.frm_FPDC_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frm_FPDC_Load(object sender, System.EventArgs e)
        {
            sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            m_TaxDbAccess = sqlHelper;
            // The remarks are loaded first because the ColAttributeCollection is built from them,
            // and the Config must exist before the DataImporter.
            tablesRemark = Sky.Tax.SysPermHelper.TablesRemark.GetTableRemark(m_TableName);
            colAttributes = new ColAttributeCollection(tablesRemark);
            importConfig = new Sky.Tax.ImportHandler.Config(Name, m_ImportTable);
            dataImporter = new DataImporter(importConfig);
            // Index 0 is export. btnAddTaxFile_Click and btnImport_Click both test for it.
            dpID.SelectedIndex = 0;
        }

        private void btnAddTaxFile_Click(object sender, System.EventArgs e)
        {
            // The cast gives the conditional one type: export asks where to save and import asks
            // for an existing file. Both use the .xls filter.
            using (FileDialog dialog = dpID.SelectedIndex == 0 ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                dialog.Filter = "Excel 文件(*.xls)|*.xls";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SetFile(dialog.FileName);
            }
        }

        private void SetFile(string fileName)
        {
            m_DbFile = fileName;
            label3.Text = m_DbFile;
        }

        /// <summary>
        /// 发票号、报关单号范围的起始不能晚于截止;导出写出范围内的出口报关单,
        /// 导入读入文件中范围内的行,校验后写入(已有的商品不再写入,勾选替换时先删去该发票已有的行)
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            string fpb = txtBegin.Text.Trim(), fpe = txtEnd.Text.Trim(), bgb = txtFpdmBegin.Text.Trim(), bge = txtFpdmEnd.Text.Trim();
            // An empty end falls back to the begin, so a begin of 123 alone selects only invoice
            // 123; the bgdh pair works the same way.
            if (fpe.Length == 0)
                fpe = fpb;
            if (bge.Length == 0)
                bge = bgb;
            // Comparison is ordinal on text, not numeric, so begin 9 and end 10 are rejected
            // because "9" sorts after "10". Ranges behave as numbers only when both values have
            // the same length.
            if (fpb.Length == 0 || string.CompareOrdinal(fpb, fpe) > 0 || string.CompareOrdinal(bgb, bge) > 0)
            {
                ShowMessage("请填写发票号范围，且起始号不能大于截止号");
                return;
            }
            if (string.IsNullOrEmpty(m_DbFile))
            {
                ShowMessage("请先选择文件");
                return;
            }
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            progressBar1.Value = 0;
            if (dpID.SelectedIndex == 0)
            {
                DataTable dt = sql.ExecuteDatatable(sqlSelect, sql.Parameter("@fpb", fpb), sql.Parameter("@fpe", fpe), sql.Parameter("@bgb", bgb), sql.Parameter("@bge", bge));
                if (checkBox1.Checked)
                {
                    // Select returns an array, so removing rows from the table while looping over
                    // it is allowed; rows whose bgdh is null or empty are dropped.
                    foreach (DataRow row in dt.Select("isnull(bgdh, '') = ''"))
                        dt.Rows.Remove(row);
                }
                foreach (ColAttribute col in colAttributes)
                {
                    // Columns with a remark get its alias as caption, and the others keep the
                    // default caption, their column name.
                    if (dt.Columns.Contains(col.Name))
                        dt.Columns[col.Name].Caption = col.Alias;
                }
                new ExcelHelper_NPOI().ExportDataTableToExcel(dt, m_DbFile);
                dataGridView1.DataSource = dt;
                progressBar1.Value = progressBar1.Maximum;
                ShowMessage("已导出 " + dt.Rows.Count + " 行到 " + m_DbFile);
                return;
            }
            // File columns are found by the remark aliases, not by database column names, and the
            // invoice-number column is required.
            DataTable source = ExcelHelper_NPOI.ImportExceltoDt(m_DbFile);
            string fph = tablesRemark.Cols["ckfph"].Alias, bgdh = tablesRemark.Cols["bgdh"].Alias, spdm = tablesRemark.Cols["spdm"].Alias;
            if (!source.Columns.Contains(fph))
            {
                ShowMessage("文件中没有“" + fph + "”列");
                return;
            }
            // Clone copies only the schema, so rows starts empty with the same columns as the
            // file.
            DataTable rows = source.Clone();
            foreach (DataRow row in source.Rows)
            {
                // With no bgdh column in the file, each row's bg is empty.
                string no = row[fph].ToString(), bg = source.Columns.Contains(bgdh) ? row[bgdh].ToString() : "";
                if (string.CompareOrdinal(no, fpb) < 0 || string.CompareOrdinal(no, fpe) > 0)
                    continue;
                // The bgdh bounds apply only when a begin was given; an empty bg then sorts below
                // any begin and the row is skipped.
                if (bgb.Length > 0 && (string.CompareOrdinal(bg, bgb) < 0 || string.CompareOrdinal(bg, bge) > 0))
                    continue;
                if (checkBox1.Checked && bg.Length == 0)
                    continue;
                // Each qualifying row deletes all stored rows of its invoice. Later rows of the
                // same invoice find nothing left to delete, because the file rows are written only
                // afterwards by Import.
                if (chkAutoFix.Checked)
                    sqlHelper.ExecuteNonQuery(sqlDelete, sql.Parameter("@ckfph", no));
                else if (sql.ExecuteDatatable(sqlExists, sql.Parameter("@ckfph", no), sql.Parameter("@spdm", source.Columns.Contains(spdm) ? row[spdm] : "")).Rows[0][0].ToString() != "0")
                    continue;
                rows.ImportRow(row);
            }
            OnBeforeImportData();
            int imported;
            System.Collections.Generic.List<ValidateMessage> messages = dataImporter.Import(rows, out imported);
            DataTable result = new DataTable();
            result.Columns.Add("说明");
            foreach (ValidateMessage message in messages)
                result.Rows.Add(message.Message);
            dataGridView1.DataSource = result;
            progressBar1.Value = progressBar1.Maximum;
            // For example, a file of 10 rows with 6 in range, 5 imported and 1 message reports all
            // four counts.
            ShowMessage("文件 " + source.Rows.Count + " 行，范围内 " + rows.Rows.Count + " 行，导入 " + imported + " 行" + (messages.Count > 0 ? "，" + messages.Count + " 行不合格" : ""));
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
