/*
 * Records per-taxpayer invoice lines in wm_tsetj for the session's SBNY. The summary grid groups
 * existing rows by jgh and nsrsbh, and double-clicking one loads that taxpayer's lines into
 * _detail for editing. Lines can also be appended from an Excel sheet whose headers match the
 * detail grid headers. Save replaces all of the taxpayer's lines for the period with the non-blank
 * rows in _detail in one batch. It then reloads the summary and empties the detail.
 */
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Model;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form for entering export-refund data, with a summary grid and a detail grid, plus an import
    /// button.
    /// </summary>
    public class frmWM_TSETJ : Sky.Framework.UI.MyForm
    {
        /// <summary>
        /// Set on load; every query in the form goes through it.
        /// </summary>
        private SqlHelper sqlHelper;

        private GroupBox groupBox1;
        private Label label5;
        private Label label2;
        private TextBox txtKhxm;
        private Button btnSave;
        private Button btnInput;
        private TextBox txtNsrsbh;
        private Label label3;
        private Label label1;
        private DataGridViewTextBoxColumn colid;
        private DataGridViewTextBoxColumn colJgh;
        private DataGridViewTextBoxColumn colNsrsbh;
        private DataGridViewTextBoxColumn colWmr;
        private DataGridViewTextBoxColumn colfpzs;
        private DataGridViewTextBoxColumn colfpzje;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label4;
        private Label label6;
        private DataGridViewTextBoxColumn colHpmc;
        private DataGridViewTextBoxColumn colSl;
        private DataGridViewTextBoxColumn colClsj;
        private DataGridViewTextBoxColumn colSlshul;
        private DataGridViewTextBoxColumn colJassjzzs;
        private DataGridViewTextBoxColumn colJsjehj;
        private DataGridViewTextBoxColumn colBz;
        private UIControls.DataGridView dgDetail;
        /// <summary> 
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Framework.Helper.ExcelHelper_NPOI excel;
        private String filename;
        /// <summary>
        /// Used as the prefix of the taxpayer-number validation message.
        /// </summary>
        private string Key申报数据校验;
        private string Key申报示例;
        private string openFilename;

        /// <summary>
        /// Matches any text that begins with '0' followed by digits. Only the start is anchored, so
        /// "012abc" also matches.
        /// </summary>
        private Regex regex = new Regex(@"^0\d*");

        /// <summary>
        /// Runs once per application domain, before the first instance of this form, so Startup
        /// precedes any field initializer above.
        /// </summary>
        static frmWM_TSETJ()
        {
            ElberexCopyRight.Startup();
        }

        private UIControls.DataGridView dgSummary;
        /// <summary>
        /// Bound to dgDetail and replaced on load, on double-click and after save, so unsaved edits
        /// are dropped when another summary row is opened.
        /// </summary>
        private System.Data.DataTable _detail;

        public frmWM_TSETJ()
        {
            Key申报数据校验 = "申报数据校验";
            Key申报示例 = "申报示例";
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtNsrsbh = new TextBox();
            this.label2 = new Label();
            this.txtKhxm = new TextBox();
            this.btnSave = new Button();
            this.btnInput = new Button();
            this.label3 = new Label();
            this.label5 = new Label();
            this.groupBox2 = new GroupBox();
            this.label4 = new Label();
            this.dgSummary = new UIControls.DataGridView();
            this.groupBox3 = new GroupBox();
            this.label6 = new Label();
            this.dgDetail = new UIControls.DataGridView();
            this.colid = new DataGridViewTextBoxColumn();
            this.colJgh = new DataGridViewTextBoxColumn();
            this.colNsrsbh = new DataGridViewTextBoxColumn();
            this.colWmr = new DataGridViewTextBoxColumn();
            this.colfpzs = new DataGridViewTextBoxColumn();
            this.colfpzje = new DataGridViewTextBoxColumn();
            this.colHpmc = new DataGridViewTextBoxColumn();
            this.colSl = new DataGridViewTextBoxColumn();
            this.colClsj = new DataGridViewTextBoxColumn();
            this.colSlshul = new DataGridViewTextBoxColumn();
            this.colJassjzzs = new DataGridViewTextBoxColumn();
            this.colJsjehj = new DataGridViewTextBoxColumn();
            this.colBz = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.txtNsrsbh, this.label2, this.txtKhxm, this.btnSave, this.btnInput, this.label3, this.label5 });
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 76;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "退税额统计";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Text = "纳税人识别号";
            this.txtNsrsbh.Location = new System.Drawing.Point(95, 22);
            this.txtNsrsbh.Name = "txtNsrsbh";
            this.txtNsrsbh.Size = new System.Drawing.Size(160, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 26);
            this.label2.Name = "label2";
            this.label2.Text = "客户名称";
            this.txtKhxm.Location = new System.Drawing.Point(330, 22);
            this.txtKhxm.Name = "txtKhxm";
            this.txtKhxm.Size = new System.Drawing.Size(200, 21);
            this.btnSave.Location = new System.Drawing.Point(545, 21);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnInput.Location = new System.Drawing.Point(625, 21);
            this.btnInput.Name = "btnInput";
            this.btnInput.Text = "导入";
            this.btnInput.Click += new EventHandler(this.btnInput_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Text = "在明细中逐行录入货品，或导入 Excel 文件(首行为明细各列的标题)，再保存";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(500, 52);
            this.label5.Name = "label5";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgSummary);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Height = 170;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "汇总";
            this.label4.Dock = DockStyle.Bottom;
            this.label4.Height = 18;
            this.label4.Name = "label4";
            this.dgSummary.AllowUserToAddRows = false;
            this.dgSummary.AutoGenerateColumns = false;
            this.dgSummary.Columns.AddRange(new DataGridViewColumn[] { this.colid, this.colJgh, this.colNsrsbh, this.colWmr, this.colfpzs, this.colfpzje });
            this.dgSummary.Dock = DockStyle.Fill;
            this.dgSummary.Name = "dgSummary";
            this.dgSummary.ReadOnly = true;
            this.dgSummary.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgSummary.CellDoubleClick += new DataGridViewCellEventHandler(this.dgSummary_CellDoubleClick);
            this.colid.DataPropertyName = "id";
            this.colid.HeaderText = "ID";
            this.colid.Name = "colid";
            this.colid.Visible = false;
            this.colJgh.DataPropertyName = "jgh";
            this.colJgh.HeaderText = "海关代码";
            this.colJgh.Name = "colJgh";
            this.colNsrsbh.DataPropertyName = "nsrsbh";
            this.colNsrsbh.HeaderText = "纳税人识别号";
            this.colNsrsbh.Name = "colNsrsbh";
            this.colWmr.DataPropertyName = "wmr";
            this.colWmr.HeaderText = "客户名称";
            this.colWmr.Name = "colWmr";
            this.colfpzs.DataPropertyName = "fpzs";
            this.colfpzs.HeaderText = "发票张数";
            this.colfpzs.Name = "colfpzs";
            this.colfpzje.DataPropertyName = "fpzje";
            this.colfpzje.HeaderText = "发票总金额";
            this.colfpzje.Name = "colfpzje";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgDetail);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "明细";
            this.label6.Dock = DockStyle.Bottom;
            this.label6.Height = 18;
            this.label6.Name = "label6";
            this.dgDetail.AutoGenerateColumns = false;
            this.dgDetail.Columns.AddRange(new DataGridViewColumn[] { this.colHpmc, this.colSl, this.colClsj, this.colSlshul, this.colJassjzzs, this.colJsjehj, this.colBz });
            this.dgDetail.Dock = DockStyle.Fill;
            this.dgDetail.Name = "dgDetail";
            this.colHpmc.DataPropertyName = "hpmc";
            this.colHpmc.HeaderText = "货品名称";
            this.colHpmc.Name = "colHpmc";
            this.colSl.DataPropertyName = "sl";
            this.colSl.HeaderText = "税率";
            this.colSl.Name = "colSl";
            this.colClsj.DataPropertyName = "clsj";
            this.colClsj.HeaderText = "开票日期";
            this.colClsj.Name = "colClsj";
            this.colSlshul.DataPropertyName = "slshul";
            this.colSlshul.HeaderText = "数量";
            this.colSlshul.Name = "colSlshul";
            this.colJassjzzs.DataPropertyName = "jassjzzs";
            this.colJassjzzs.HeaderText = "增值税额";
            this.colJassjzzs.Name = "colJassjzzs";
            this.colJsjehj.DataPropertyName = "jsjehj";
            this.colJsjehj.HeaderText = "计税金额合计";
            this.colJsjehj.Name = "colJsjehj";
            this.colBz.DataPropertyName = "bz";
            this.colBz.HeaderText = "备注";
            this.colBz.Name = "colBz";
            // 
            // frmWM_TSETJ
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmWM_TSETJ";
            this.Text = "退税额统计(外贸企业)";
            this.Load += new EventHandler(this.frmWM_TSETJ_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmWM_TSETJ_Load(object sender, EventArgs e)
        {
            sqlHelper = SqlHelper.Instance();
            excel = new Framework.Helper.ExcelHelper_NPOI();
            LoadSummary();
            NewDetail();
        }

        /// <summary>当前申报年月各纳税人的发票张数与计税金额合计</summary>
        private void LoadSummary()
        {
            // min(id) just gives the hidden id column a value per group, and wmr shows the largest
            // name in the group. Three rows with jsjehj 100, 200 and 50 give fpzs 3 and fpzje 350.
            dgSummary.DataSource = sqlHelper.ExecuteDatatable("select min(id) id, jgh, nsrsbh, max(wmr) wmr, count(*) fpzs, sum(jsjehj) fpzje from wm_tsetj where sbny = @sbny group by jgh, nsrsbh order by nsrsbh",
                sqlHelper.Parameter("@sbny", Sky.Tax.RunTime.TaxRunning.Global.UserSetting.SBNY));
            // Counts grid rows, one per jgh and nsrsbh pair.
            label4.Text = "共 " + dgSummary.Rows.Count + " 户";
        }

        private void NewDetail()
        {
            // "where 1 = 0" returns no rows but keeps the table's columns, giving an empty, typed
            // detail table.
            _detail = sqlHelper.ExecuteDatatable("select hpmc, sl, clsj, slshul, jassjzzs, jsjehj, bz from wm_tsetj where 1 = 0");
            dgDetail.DataSource = _detail;
        }

        /// <summary>双击汇总行:读出该纳税人的明细以便修改</summary>
        private void dgSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            System.Data.DataRowView row = (System.Data.DataRowView)dgSummary.Rows[e.RowIndex].DataBoundItem;
            txtNsrsbh.Text = row["nsrsbh"].ToString();
            txtKhxm.Text = row["wmr"].ToString();
            // Filters on sbny and nsrsbh only, not on jgh.
            _detail = sqlHelper.ExecuteDatatable("select hpmc, sl, clsj, slshul, jassjzzs, jsjehj, bz from wm_tsetj where sbny = @sbny and nsrsbh = @nsrsbh order by hpmc",
                sqlHelper.Parameter("@sbny", Sky.Tax.RunTime.TaxRunning.Global.UserSetting.SBNY), sqlHelper.Parameter("@nsrsbh", txtNsrsbh.Text));
            dgDetail.DataSource = _detail;
        }

        /// <summary>读入 Excel 文件中的明细(列标题同明细表格)</summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel 文件(*.xls;*.xlsx)|*.xls;*.xlsx";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Input(dialog.FileName);
            }
        }

        private void Input(string fileName)
        {
            openFilename = fileName;
            // The header matching below expects the imported table's column names to be the
            // sheet's first-row titles.
            System.Data.DataTable source = Framework.Helper.ExcelHelper_NPOI.ImportExceltoDt(openFilename);
            int count = 0;
            foreach (System.Data.DataRow row in source.Rows)
            {
                System.Data.DataRow added = _detail.NewRow();
                foreach (DataGridViewColumn col in dgDetail.Columns)
                {
                    // A value is copied only when the sheet has a column titled exactly like the
                    // grid header, such as 货品名称, and the cell is not empty; other fields stay
                    // null. Rows are appended to whatever _detail already holds, and every sheet
                    // row is counted, blank or not.
                    if (source.Columns.Contains(col.HeaderText) && Convert.ToString(row[col.HeaderText]).Length > 0)
                        added[col.DataPropertyName] = row[col.HeaderText];
                }
                _detail.Rows.Add(added);
                count++;
            }
            label6.Text = "从 " + openFilename + " 读入 " + count + " 行";
            ShowMessage(label6.Text);
        }

        /// <summary>
        /// 纳税人识别号须为 15 至 20 位字母数字;合格时以表格中的明细替换该纳税人本月原有的明细
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dgDetail.EndEdit();
            // Commits the pending edit in the current row through the binding manager, so the edit
            // is in _detail before its rows are read.
            BindingContext[_detail].EndCurrentEdit();
            string nsrsbh = txtNsrsbh.Text.Trim();
            // Eighteen letters or digits pass. Fourteen characters, or any space or hyphen, fails.
            if (!Regex.IsMatch(nsrsbh, "^[0-9A-Za-z]{15,20}$"))
            {
                ShowMessage(Key申报数据校验 + "：纳税人识别号须为15至20位字母或数字");
                return;
            }
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<System.Data.Common.DbParameter[]> paras = new System.Collections.Generic.List<System.Data.Common.DbParameter[]>();
            string sbny = Sky.Tax.RunTime.TaxRunning.Global.UserSetting.SBNY;
            // The delete runs first in the batch, so the saved lines replace the taxpayer's period
            // lines instead of adding to them. Saving an empty grid therefore removes them all.
            texts.Add("delete from wm_tsetj where sbny = @sbny and nsrsbh = @nsrsbh");
            paras.Add(new System.Data.Common.DbParameter[] { sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@nsrsbh", nsrsbh) });
            int line = 0;
            foreach (System.Data.DataRow row in _detail.Rows)
            {
                // Rows where every value is blank or null are skipped, including imported rows
                // where no cell matched.
                if (row.RowState == System.Data.DataRowState.Deleted || Array.TrueForAll(row.ItemArray, v => Convert.ToString(v).Trim().Length == 0))
                    continue;
                line++;
                texts.Add("insert into wm_tsetj (id, jgh, nsrsbh, wmr, hpmc, sl, clsj, slshul, jassjzzs, jsjehj, bz, sbny) values (@id, @jgh, @nsrsbh, @wmr, @hpmc, @sl, @clsj, @slshul, @jassjzzs, @jsjehj, @bz, @sbny)");
                // jgh comes from the session's HGQYDM, not from the summary row. wmr comes from
                // the name box and is the same for every line.
                paras.Add(new System.Data.Common.DbParameter[] { sqlHelper.Parameter("@id", Guid.NewGuid().ToString()), sqlHelper.Parameter("@jgh", Sky.Tax.RunTime.TaxRunning.Global.UserSetting.HGQYDM),
                    sqlHelper.Parameter("@nsrsbh", nsrsbh), sqlHelper.Parameter("@wmr", txtKhxm.Text.Trim()), sqlHelper.Parameter("@hpmc", row["hpmc"]), sqlHelper.Parameter("@sl", row["sl"]),
                    sqlHelper.Parameter("@clsj", row["clsj"]), sqlHelper.Parameter("@slshul", row["slshul"]), sqlHelper.Parameter("@jassjzzs", row["jassjzzs"]),
                    sqlHelper.Parameter("@jsjehj", row["jsjehj"]), sqlHelper.Parameter("@bz", row["bz"]), sqlHelper.Parameter("@sbny", sbny) });
            }
            // Statements and parameter arrays are paired by index.
            sqlHelper.ExecuteNonQuery(texts.ToArray(), paras.ToArray());
            LoadSummary();
            // Empties the detail grid but leaves the two text boxes filled.
            NewDetail();
            ShowMessage("已保存 " + line + " 行明细");
        }
    }
}
