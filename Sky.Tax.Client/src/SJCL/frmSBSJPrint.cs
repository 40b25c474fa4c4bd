/*
 * Prints the current month's declaration data for one batch into an Excel workbook. Load gets the
 * user's print permissions for the opening permission's tables and runs LoadStatis. It then fills
 * the batch list from PrintTables, which holds every row when AllData is true and only undeclared
 * ones otherwise. Choosing a batch lists one checkable item per table row of that batch, with its
 * count. Print takes the checked items, or all listed items if none are checked. It asks for a
 * file and builds one sheet per distinct table through GetTemplateInfo, then lets
 * frmExcelPrintReport render them. Subclasses adjust the behaviour through AllData, MustHasItem
 * and Where.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.ExcelPrint;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SysPermHelper;



namespace Sky.Tax.Client.SJCL
{
    public class frmSBSJPrint : FrmSJCLBase
    {
        /// <summary>
        /// {0} is the number of declaration tables that can be printed.
        /// </summary>
        private const string TEXT_MSG_ADVICE = "建议单个报表逐一打印,共 {0} 个申报数据表可打印";
        private const string TEXT_MSG_EMPTY = "暂无待申报数据可打印";

        /// <summary>
        /// Same value as WM_COPYDATA in FrmDataView, given here in hexadecimal.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;

        private string _pc;

        protected System.Windows.Forms.SaveFileDialog saveFileDialog;

        /// <summary>
        /// Maps each permission the user may print to its table name; it is filled in Load.
        /// </summary>
        private IDictionary<TaxPerm, string> printPermArray;

        /// <summary>
        /// Rebuilt for every print run and keyed by table name, so each table is added to the
        /// workbook once.
        /// </summary>
        private IDictionary<string, string> printedTables;

        protected System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCurrentSbny;
        private Sky.Tax.UIControls.MyTextBox txtCurrentSbny;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbData;
        private System.Windows.Forms.ComboBox skyComboBox_pc;
        private System.Windows.Forms.Label Label_pc;
        private System.Windows.Forms.GroupBox skyGroupBox_Operation;
        private System.Windows.Forms.GroupBox gbForm;
        protected Sky.Tax.UIControls.ListView lstTableNames;
        protected System.Windows.Forms.CheckBox skyCheckBox_All;
        protected System.Windows.Forms.Label lbl_msg;

        /// <summary>
        /// Subclasses return true to demand at least one chosen table before printing.
        /// </summary>
        protected virtual bool MustHasItem
        {
            get { return false; }
        }
        /// <summary>
        /// Base filter by default; subclasses can narrow it.
        /// </summary>
        protected virtual string Where
        {
            get { return BaseWhere; }
        }

        protected string PC
        {
            get { return _pc; }
        }


        protected IDictionary<TaxPerm, string> PrintPermArray
        {
            get { return printPermArray; }
        }

        protected IDictionary<string, string> PrintedTables
        {
            get { return printedTables; }
            set { printedTables = value; }
        }

        /// <summary>
        /// 列出并打印批次的全部数据;为 false(默认)时只打印待申报的数据
        /// </summary>
        protected virtual bool AllData
        {
            get { return false; }
        }

        public frmSBSJPrint()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gbForm = new System.Windows.Forms.GroupBox();
            this.lblCurrentSbny = new System.Windows.Forms.Label();
            this.txtCurrentSbny = new Sky.Tax.UIControls.MyTextBox();
            this.Label_pc = new System.Windows.Forms.Label();
            this.skyComboBox_pc = new System.Windows.Forms.ComboBox();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.lstTableNames = new Sky.Tax.UIControls.ListView();
            this.skyCheckBox_All = new System.Windows.Forms.CheckBox();
            this.skyGroupBox_Operation = new System.Windows.Forms.GroupBox();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbForm.SuspendLayout();
            this.gbData.SuspendLayout();
            this.skyGroupBox_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
            this.saveFileDialog.Title = "保存打印的申报数据";
            // 
            // lblCurrentSbny
            // 
            this.lblCurrentSbny.Location = new System.Drawing.Point(12, 24);
            this.lblCurrentSbny.Name = "lblCurrentSbny";
            this.lblCurrentSbny.Size = new System.Drawing.Size(80, 21);
            this.lblCurrentSbny.Text = "申报年月：";
            this.lblCurrentSbny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCurrentSbny
            // 
            this.txtCurrentSbny.Location = new System.Drawing.Point(96, 24);
            this.txtCurrentSbny.Name = "txtCurrentSbny";
            this.txtCurrentSbny.ReadOnly = true;
            this.txtCurrentSbny.Size = new System.Drawing.Size(120, 21);
            this.txtCurrentSbny.TabIndex = 0;
            // 
            // Label_pc
            // 
            this.Label_pc.Location = new System.Drawing.Point(240, 24);
            this.Label_pc.Name = "Label_pc";
            this.Label_pc.Size = new System.Drawing.Size(60, 21);
            this.Label_pc.Text = "批次：";
            this.Label_pc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_pc
            // 
            this.skyComboBox_pc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_pc.Location = new System.Drawing.Point(304, 24);
            this.skyComboBox_pc.Name = "skyComboBox_pc";
            this.skyComboBox_pc.Size = new System.Drawing.Size(120, 20);
            this.skyComboBox_pc.TabIndex = 1;
            this.skyComboBox_pc.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_pc_SelectedIndexChanged);
            // 
            // gbForm
            // 
            this.gbForm.Controls.Add(this.lblCurrentSbny);
            this.gbForm.Controls.Add(this.txtCurrentSbny);
            this.gbForm.Controls.Add(this.Label_pc);
            this.gbForm.Controls.Add(this.skyComboBox_pc);
            this.gbForm.Location = new System.Drawing.Point(12, 8);
            this.gbForm.Name = "gbForm";
            this.gbForm.Size = new System.Drawing.Size(560, 60);
            this.gbForm.Text = "打印范围";
            // 
            // lstTableNames
            // 
            this.lstTableNames.CheckBoxes = true;
            this.lstTableNames.Columns.Add("申报表", 380);
            this.lstTableNames.Columns.Add("条数", 100);
            this.lstTableNames.FullRowSelect = true;
            this.lstTableNames.Location = new System.Drawing.Point(12, 20);
            this.lstTableNames.Name = "lstTableNames";
            this.lstTableNames.Size = new System.Drawing.Size(536, 200);
            this.lstTableNames.TabIndex = 2;
            this.lstTableNames.View = System.Windows.Forms.View.Details;
            // 
            // skyCheckBox_All
            // 
            this.skyCheckBox_All.Location = new System.Drawing.Point(12, 226);
            this.skyCheckBox_All.Name = "skyCheckBox_All";
            this.skyCheckBox_All.Size = new System.Drawing.Size(100, 22);
            this.skyCheckBox_All.TabIndex = 3;
            this.skyCheckBox_All.Text = "全选";
            this.skyCheckBox_All.CheckedChanged += new System.EventHandler(this.skyCheckBox_All_CheckedChanged);
            // 
            // gbData
            // 
            this.gbData.Controls.Add(this.lstTableNames);
            this.gbData.Controls.Add(this.skyCheckBox_All);
            this.gbData.Location = new System.Drawing.Point(12, 74);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(560, 256);
            this.gbData.Text = "申报数据表";
            // 
            // lbl_msg
            // 
            this.lbl_msg.Location = new System.Drawing.Point(12, 20);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(536, 40);
            // 
            // skyGroupBox_Operation
            // 
            this.skyGroupBox_Operation.Controls.Add(this.lbl_msg);
            this.skyGroupBox_Operation.Location = new System.Drawing.Point(12, 336);
            this.skyGroupBox_Operation.Name = "skyGroupBox_Operation";
            this.skyGroupBox_Operation.Size = new System.Drawing.Size(560, 68);
            this.skyGroupBox_Operation.Text = "提示";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(396, 414);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 26);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(492, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSBSJPrint
            // 
            this.ClientSize = new System.Drawing.Size(590, 452);
            this.Controls.Add(this.gbForm);
            this.Controls.Add(this.gbData);
            this.Controls.Add(this.skyGroupBox_Operation);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmSBSJPrint";
            this.Text = "申报数据打印";
            this.Load += new System.EventHandler(this.frmSBSJPrint_Load);
            this.gbForm.ResumeLayout(false);
            this.gbData.ResumeLayout(false);
            this.skyGroupBox_Operation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前申报年月中用户可打印的申报表,按批次列出
        /// </summary>
        private void frmSBSJPrint_Load(object sender, EventArgs e)
        {
            txtCurrentSbny.Text = CurrentSBNY;
            // TableArray is already filled here, because the base OnLoad sets it before raising
            // Load.
            printPermArray = TaxPerm.GetPrintPerms(TaxRunning.Global.UserID, TableArray.Keys);
            // Fills the declared, undeclared and all-rows statistics for the month.
            LoadStatis(CurrentSBNY);
            skyComboBox_pc.Items.Clear();
            // Several tables share batches, so each batch is added once, in order of first
            // appearance.
            foreach (DataRow row in PrintTables.Rows)
            {
                string pc = Convert.ToString(row["pc"]);
                if (!skyComboBox_pc.Items.Contains(pc))
                    skyComboBox_pc.Items.Add(pc);
            }
            if (skyComboBox_pc.Items.Count > 0)
                skyComboBox_pc.SelectedIndex = 0;
            else
                lbl_msg.Text = TEXT_MSG_EMPTY;
        }

        private DataTable PrintTables
        {
            get { return AllData ? Tables_ALL : Tables_WZSSB; }
        }

        /// <summary>
        /// 列出所选批次各申报表的条数
        /// </summary>
        private void skyComboBox_pc_SelectedIndexChanged(object sender, EventArgs e)
        {
            _pc = Convert.ToString(skyComboBox_pc.SelectedItem);
            lstTableNames.Items.Clear();
            foreach (KeyValuePair<TaxPerm, string> perm in printPermArray)
            {
                // The statistics columns are all text, so both values compare as strings; quotes
                // in the batch are doubled for the filter expression.
                foreach (DataRow row in PrintTables.Select("tablename = '" + perm.Value + "' and pc = '" + _pc.Replace("'", "''") + "'"))
                {
                    ListViewItem item = lstTableNames.Items.Add(perm.Key.DisplayName);
                    item.SubItems.Add(Convert.ToString(row["count"]));
                    // The Tag holds the permission pair, which btnPrint_Click unboxes to find the
                    // table and its display name.
                    item.Tag = perm;
                    // New items follow the select-all box, so a batch change keeps that choice.
                    item.Checked = skyCheckBox_All.Checked;
                }
            }
            lbl_msg.Text = lstTableNames.Items.Count > 0 ? string.Format(TEXT_MSG_ADVICE, lstTableNames.Items.Count) : TEXT_MSG_EMPTY;
        }

        private void skyCheckBox_All_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstTableNames.Items)
                item.Checked = skyCheckBox_All.Checked;
        }

        /// <summary>
        /// 把选中(未选时为列出的全部)申报表的数据写成打印工作簿
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in lstTableNames.Items)
            {
                if (item.Checked)
                    items.Add(item);
            }
            // Example: a subclass with MustHasItem true and nothing checked gets a prompt and no
            // dialog.
            if (items.Count == 0 && MustHasItem)
            {
                lbl_msg.Text = "请选择要打印的申报数据表";
                return;
            }
            if (items.Count == 0)
            {
                foreach (ListViewItem item in lstTableNames.Items)
                    items.Add(item);
            }
            // Reached only when the batch lists no tables at all.
            if (items.Count == 0)
            {
                lbl_msg.Text = TEXT_MSG_EMPTY;
                return;
            }
            // The default name joins the month and batch; the user can change it in the dialog.
            saveFileDialog.FileName = string.Format("申报数据_{0}_{1}.xls", CurrentSBNY, PC);
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            // Passed to the printer as report variables under these three keys.
            Hashtable variables = new Hashtable();
            variables["sbny"] = CurrentSBNY;
            variables["pc"] = PC;
            variables["hgqydm"] = CurrentHGQYDM;
            PrintedTables = new Dictionary<string, string>();
            // A null template stream makes the printer start a new workbook, and the using block
            // disposes the dialog afterwards.
            using (frmExcelPrintReport report = new frmExcelPrintReport(null, variables, saveFileDialog.FileName))
            {
                foreach (ListViewItem item in items)
                {
                    KeyValuePair<TaxPerm, string> perm = (KeyValuePair<TaxPerm, string>)item.Tag;
                    // A table can appear in more than one item; only its first item adds a sheet.
                    if (PrintedTables.ContainsKey(perm.Value))
                        continue;
                    PrintedTables.Add(perm.Value, perm.Key.DisplayName);
                    report.ExcelTemplateInfos.Add(GetTemplateInfo(perm.Value, perm.Key.DisplayName));
                }
                // OK means the printer reported success; a cancel or a closed dialog leaves the
                // message saying printing was not completed.
                if (report.ShowDialog(this) == DialogResult.OK)
                    lbl_msg.Text = string.Format("已把 {0} 个申报数据表写入 {1}", PrintedTables.Count, saveFileDialog.FileName);
                else
                    lbl_msg.Text = "打印未完成";
            }
        }

        /// <summary>
        /// 一个申报表的打印内容:所选批次的数据,列为其可见列
        /// </summary>
        private ExcelTemplateInfo GetTemplateInfo(string table, string displayName)
        {
            // Month, batch and company go in as parameters; only the table name and Where are
            // inserted as text.
            string sql = string.Format("select * from {0} where delstatus = 0 and sbny = @sbny and pc = @pc and hgqydm = @hgqydm and ({1})", table, Where);
            // Undeclared rows are those with an empty status or STATUS_WZSSB, the same rule the
            // statistics use.
            if (!AllData)
                sql += " and (datastatus = '' or datastatus = @status)";
            // @status is passed even when the AllData query does not use it.
            DataTable data = sqlHelper.ExecuteDatatable(sql + " order by sbxh", sqlHelper.Parameter("@sbny", CurrentSBNY), sqlHelper.Parameter("@pc", PC),
                sqlHelper.Parameter("@hgqydm", CurrentHGQYDM), sqlHelper.Parameter("@status", STATUS_WZSSB));
            List<string> columns = new List<string>();
            List<string> captions = new List<string>();
            TablesRemark remark = TablesRemark.GetTableRemark(table);
            // Without a description, no column list is built and the sheet is named after the
            // table.
            if (remark != null)
            {
                foreach (ColsRemark col in remark.Cols)
                {
                    // Columns follow the description's order, limited to visible columns that the
                    // query returned.
                    if (col.Visible && data.Columns.Contains(col.Name))
                    {
                        columns.Add(col.Name);
                        captions.Add(col.Alias);
                    }
                }
            }
            ExcelTemplateInfo info = new ExcelTemplateInfo();
            info.SheetName = remark == null ? table : remark.Alias;
            info.Title = string.Format("{0}  申报年月：{1}  批次：{2}", displayName, CurrentSBNY, PC);
            info.Columns = columns.ToArray();
            info.Captions = captions.ToArray();
            info.Data = data;
            return info;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
