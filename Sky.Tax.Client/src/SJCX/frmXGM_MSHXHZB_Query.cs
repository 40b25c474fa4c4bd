/*
 * Shows and prints one saved xgm_mshxhzb record for the current filing month and company.
 * InitializeComponent lays out the inputs in two columns from parallel control and name arrays,
 * with captions from Caption. When the batch box is validated, SQL_BATCH runs and each column of
 * the found row is copied into the ctr_ control whose name ends in that column, or the controls
 * are cleared. Print builds an item/value table from the ctr_ controls and adds footer lines from
 * the three signature boxes; it needs currentRow to be set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Client.Report;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.Model;
using Sky.Tax.Factory;
using Sky.Framework.Helper;

namespace Sky.Tax.Client.SJCX
{
    /// <summary>
    /// Read-only query view of the same schedule that frmXGM_MSHXHZB edits. The controls keep the
    /// same names so the same column mapping applies.
    /// </summary>
    public class frmXGM_MSHXHZB_Query : TaxForm
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent and used only by the batch lookup.
        /// </summary>
        private SqlHelper SqlHelper;
        private ParameterString paramStr;
        /// <summary>
        /// Holds the row currently shown, so printing and navigation work on the same record.
        /// </summary>
        private DataRow currentRow;

        #region 设计的控件
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__tbrq;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrmc;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__hgqydm;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrsbh;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__qyfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__cwfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__jbr;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bz;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sn_ckxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsemy;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__qqck_dqhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_yhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_whxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsemy;

        /// <summary>
        /// The batch field uses TextBoxPC rather than a plain TextBox.
        /// </summary>
        private Sky.Tax.UIControls.TextBoxPC ctr_xgm_mshxhzb__pc;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sbny;
        private Button btnPrint;
        #endregion

        /// <summary>本月、当前企业、未删除的一个批次的汇总表(参数:申报年月、批次、企业)</summary>
        private const string SQL_BATCH = "select * from xgm_mshxhzb where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny and pc = @pc";

        public frmXGM_MSHXHZB_Query()
        {
            InitializeComponent();
            // InitializeComponent has already run, so the helper is not needed while laying out.
            SqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);
        }

        /// <summary>
        /// Index i goes to column i % 2 and row i / 2, with inputs at x 150 or 490 and y 16 + 28 ×
        /// row. For example, i = 7 is column 1, row 3, placing the input at (490, 100). The null at
        /// index 17 leaves the right half of row 8 empty, so the signature boxes start on row 9 and
        /// btnPrint sits at y 334, below row 10. Only the batch box and the lab_ boxes are
        /// editable. Captions come from Caption, so they depend on SysDBHelper.DbHelper being set
        /// when the form is constructed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctr_xgm_mshxhzb__sbny = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__pc = new Sky.Tax.UIControls.TextBoxPC();
            this.ctr_xgm_mshxhzb__tbrq = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__nsrmc = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__hgqydm = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__nsrsbh = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__sn_ckxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bn_byhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bn_ckxsermb = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bn_ckxsemy = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__qqck_dqhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_byhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_yhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_whxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_ckxsermb = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_ckxsemy = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bz = new Sky.Tax.UIControls.TextBox();
            this.lab_xgm_mshxhzb__qyfzr = new Sky.Tax.UIControls.TextBox();
            this.lab_xgm_mshxhzb__cwfzr = new Sky.Tax.UIControls.TextBox();
            this.lab_xgm_mshxhzb__jbr = new Sky.Tax.UIControls.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 各输入框两列排列,左边是列说明的标题;批次可输入,其余只读,签章栏(lab_)可填
            // 
            Control[] inputs = new Control[] {
                this.ctr_xgm_mshxhzb__sbny, this.ctr_xgm_mshxhzb__pc,
                this.ctr_xgm_mshxhzb__tbrq, this.ctr_xgm_mshxhzb__nsrmc,
                this.ctr_xgm_mshxhzb__hgqydm, this.ctr_xgm_mshxhzb__nsrsbh,
                this.ctr_xgm_mshxhzb__sn_ckxse, this.ctr_xgm_mshxhzb__bn_byhxxse,
                this.ctr_xgm_mshxhzb__bn_ckxsermb, this.ctr_xgm_mshxhzb__bn_ckxsemy,
                this.ctr_xgm_mshxhzb__qqck_dqhxxse, this.ctr_xgm_mshxhzb__dq_byhxxse,
                this.ctr_xgm_mshxhzb__dq_yhxxse, this.ctr_xgm_mshxhzb__dq_whxxse,
                this.ctr_xgm_mshxhzb__dq_ckxsermb, this.ctr_xgm_mshxhzb__dq_ckxsemy,
                this.ctr_xgm_mshxhzb__bz, null,
                this.lab_xgm_mshxhzb__qyfzr, this.lab_xgm_mshxhzb__cwfzr,
                this.lab_xgm_mshxhzb__jbr };
            string[] names = new string[] {
                "ctr_xgm_mshxhzb__sbny", "ctr_xgm_mshxhzb__pc", "ctr_xgm_mshxhzb__tbrq", "ctr_xgm_mshxhzb__nsrmc",
                "ctr_xgm_mshxhzb__hgqydm", "ctr_xgm_mshxhzb__nsrsbh", "ctr_xgm_mshxhzb__sn_ckxse", "ctr_xgm_mshxhzb__bn_byhxxse",
                "ctr_xgm_mshxhzb__bn_ckxsermb", "ctr_xgm_mshxhzb__bn_ckxsemy", "ctr_xgm_mshxhzb__qqck_dqhxxse", "ctr_xgm_mshxhzb__dq_byhxxse",
                "ctr_xgm_mshxhzb__dq_yhxxse", "ctr_xgm_mshxhzb__dq_whxxse", "ctr_xgm_mshxhzb__dq_ckxsermb", "ctr_xgm_mshxhzb__dq_ckxsemy",
                "ctr_xgm_mshxhzb__bz", null, "lab_xgm_mshxhzb__qyfzr", "lab_xgm_mshxhzb__cwfzr", "lab_xgm_mshxhzb__jbr" };
            for (int i = 0; i < inputs.Length; i++)
            {
                if (inputs[i] == null)
                    continue;
                inputs[i].Name = names[i];
                inputs[i].Location = new System.Drawing.Point(150 + (i % 2) * 340, 16 + (i / 2) * 28);
                inputs[i].Size = new System.Drawing.Size(180, 21);
                ((System.Windows.Forms.TextBox)inputs[i]).ReadOnly = inputs[i] != this.ctr_xgm_mshxhzb__pc && !names[i].StartsWith("lab_");
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Name = "lbl_" + names[i];
                label.Location = new System.Drawing.Point(16 + (i % 2) * 340, 19 + (i / 2) * 28);
                label.Size = new System.Drawing.Size(130, 20);
                label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                label.Text = Caption(names[i]) + "：";
                this.Controls.Add(label);
                this.Controls.Add(inputs[i]);
            }
            this.ctr_xgm_mshxhzb__pc.Validated += new System.EventHandler(this.ctr_xgm_mshxhzb__pc_Validated);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(150, 16 + 11 * 28 + 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 25);
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmXGM_MSHXHZB_Query
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(700, 380);
            this.Controls.Add(this.btnPrint);
            this.Name = "frmXGM_MSHXHZB_Query";
            this.Text = "免税核销汇总表查询";
            this.Load += new System.EventHandler(this.frmXGM_MSHXHZB_Query_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 输入框的标题:列说明的标题;签章栏为企业负责人、财务负责人、经办人
        /// </summary>
        private static string Caption(string controlName)
        {
            // The signature boxes have fixed captions and are handled before any column lookup.
            switch (controlName)
            {
                case "lab_xgm_mshxhzb__qyfzr": return "企业负责人";
                case "lab_xgm_mshxhzb__cwfzr": return "财务负责人";
                case "lab_xgm_mshxhzb__jbr": return "经办人";
            }
            // Callers pass names containing "__"; "ctr_xgm_mshxhzb__dq_yhxxse" gives "dq_yhxxse".
            string column = controlName.Substring(controlName.IndexOf("__") + 2);
            // When no system database helper is set, the lookup is skipped and the raw column name
            // is used as the caption.
            TablesRemark table = SysDBHelper.DbHelper == null ? null : TablesRemark.GetTableRemark("xgm_mshxhzb");
            ColsRemark col = table == null ? null : table.Cols[column];
            return col == null ? column : col.Alias;
        }

        /// <summary>申报年月为当前申报年月</summary>
        private void frmXGM_MSHXHZB_Query_Load(object sender, EventArgs e)
        {
            // The month box is read-only, so this value is always the one used in the batch query.
            ctr_xgm_mshxhzb__sbny.Text = TaxRunning.Global.UserSetting.SBNY;
        }

        /// <summary>
        /// 输入批次后显示该批次的汇总表;没有时清空并提示
        /// </summary>
        private void ctr_xgm_mshxhzb__pc_Validated(object sender, EventArgs e)
        {
            string pc = ctr_xgm_mshxhzb__pc.Text.Trim();
            // The month comes from the box and the batch is trimmed; the company comes from the
            // user setting.
            DataTable rows = SqlHelper.ExecuteDatatable(SQL_BATCH, SqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM),
                SqlHelper.Parameter("@sbny", ctr_xgm_mshxhzb__sbny.Text), SqlHelper.Parameter("@pc", pc));
            // If several rows match, the first is shown.
            currentRow = rows.Rows.Count == 0 ? null : rows.Rows[0];
            foreach (Control control in Controls)
            {
                // The month and batch boxes keep what is there; labels start with lbl_ and the
                // signature boxes with lab_, so neither matches the prefix.
                if (!control.Name.StartsWith("ctr_xgm_mshxhzb__") || control == ctr_xgm_mshxhzb__sbny || control == ctr_xgm_mshxhzb__pc)
                    continue;
                string column = control.Name.Substring("ctr_xgm_mshxhzb__".Length);
                // Convert.ToString turns DBNull into "", so empty columns show as blank boxes.
                control.Text = currentRow == null ? "" : Convert.ToString(currentRow[column]);
            }
            // An empty batch clears the boxes without a message.
            if (currentRow == null && pc.Length > 0)
                ShowMessage("批次 " + pc + " 没有免税核销汇总表");
        }

        /// <summary>
        /// 打印所显示批次的汇总表:各项与其值,签章栏在表下
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (currentRow == null)
            {
                ShowMessage("请输入有汇总表的批次");
                return;
            }
            DataTable items = new DataTable("xgm_mshxhzb");
            items.Columns.Add("item").Caption = "项目";
            items.Columns.Add("value").Caption = "内容";
            foreach (Control control in Controls)
            {
                // Rows follow the order the controls were added, which is the layout order, and
                // include the month and batch.
                if (control.Name.StartsWith("ctr_xgm_mshxhzb__"))
                    items.Rows.Add(Caption(control.Name), control.Text);
            }
            DataTableReport report = new DataTableReport("免税核销汇总表", items);
            report.FooterLines = new List<string>();
            // Signatures go below the table as "caption：text" lines instead of table rows.
            foreach (Sky.Tax.UIControls.TextBox sign in new Sky.Tax.UIControls.TextBox[] { lab_xgm_mshxhzb__qyfzr, lab_xgm_mshxhzb__cwfzr, lab_xgm_mshxhzb__jbr })
                report.FooterLines.Add(Caption(sign.Name) + "：" + sign.Text);
            report.Preview(this);
        }

        /// <summary>
        /// Runs once per type, before the first instance is created.
        /// </summary>
        static frmXGM_MSHXHZB_Query()
        {
            ElberexCopyRight.Startup();
        }
    }
}
