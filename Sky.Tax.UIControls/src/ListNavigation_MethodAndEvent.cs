/*
 * Builds a toolbar for moving through records and turns its clicks and selections into events for
 * the hosting data-entry control, which does the actual work. Initial must be called with the
 * table's descriptions to decide which parts show and to fill the search-column list. SetPCList
 * and SetRecordInfo then keep the batch list and the position label current. The batch box
 * remembers the last batch it reported in _pc. It uses its Tag as a switch to silence change
 * events while its list is refilled.
 */
namespace Sky.Tax.UIControls
{
    using Sky.Tax.RunTime;
    using Sky.Tax.SysPermHelper;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 记录导航栏:首条/上条/下条/末条、批次选择、查找与过滤、重排序号、导入、布局选择
    /// </summary>
    public partial class ListNavigation : ToolStrip
    {
        public ListNavigation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates and orders the items and wires their handlers. The layout box is set to its
        /// first entry before its handler is attached, so no layout event fires during
        /// construction. The last reported batch starts empty.
        /// </summary>
        private void InitializeComponent()
        {
            this._navigationHelper = new NavigationHelper();
            this.btnFirst = new ToolStripButton("首条");
            this.btnPrev = new ToolStripButton("上条");
            this.btnNext = new ToolStripButton("下条");
            this.btnLast = new ToolStripButton("末条");
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.lblPC = new ToolStripLabel("批次:");
            this.cboPC = new PCComboBox();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.cboSearchCol = new ToolStripComboBox();
            this.txtSearchValue = new ToolStripTextBox();
            this.btnFind = new ToolStripButton("查找");
            this.btnFiltration = new ToolStripButton("过滤");
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btnResort = new ToolStripButton("重排序号");
            this.btnDataImport = new ToolStripButton("导入");
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.cboLayout = new ToolStripComboBox();
            this.lblRecord = new ToolStripLabel();
            this.SuspendLayout();
            this.btnFirst.Click += delegate { Orientate(FirstRow); };
            this.btnPrev.Click += delegate { Orientate(PrevRow); };
            this.btnNext.Click += delegate { Orientate(NextRow); };
            this.btnLast.Click += delegate { Orientate(LastRow); };
            this.cboPC.Name = "cboPC";
            this.cboPC.SelectedIndexChanged += new EventHandler(this.cboPC_Changed);
            this.cboPC.KeyDown += new KeyEventHandler(this.cboPC_KeyDown);
            this.cboSearchCol.Name = "cboSearchCol";
            this.cboSearchCol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSearchCol.AutoSize = false;
            this.cboSearchCol.Width = 100;
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.AutoSize = false;
            this.txtSearchValue.Size = new System.Drawing.Size(100, 23);
            this.txtSearchValue.TextBox.MinimumSize = new System.Drawing.Size(100, 20);
            this.txtSearchValue.BorderStyle = BorderStyle.FixedSingle;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnFiltration.Click += new EventHandler(this.btnFiltration_Click);
            this.btnResort.Click += new EventHandler(this.btnResort_Click);
            this.btnDataImport.Click += new EventHandler(this.btnDataImport_Click);
            this.cboLayout.Name = "cboLayout";
            this.cboLayout.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLayout.Items.AddRange(new object[] { "自动排列", "左右两列", "左右三列", "上下单列", "上下两列", "上下三列" });
            this.cboLayout.SelectedIndex = 0;
            this.cboLayout.SelectedIndexChanged += new EventHandler(this.cboLayout_Changed);
            this.lblRecord.Name = "lblRecord";
            this.Items.AddRange(new ToolStripItem[] {
                this.btnFirst, this.btnPrev, this.btnNext, this.btnLast,
                this.toolStripSeparator1, this.lblPC, this.cboPC,
                this.toolStripSeparator2, this.cboSearchCol, this.txtSearchValue, this.btnFind, this.btnFiltration,
                this.toolStripSeparator3, this.btnResort, this.btnDataImport,
                this.toolStripSeparator4, this.cboLayout, this.lblRecord });
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.Name = "ListNavigation";
            this.ResumeLayout(false);
            this._pc = "";
            this.MinSbxh = 1;
            this.ListButtonVisible = true;
        }

        /// <summary>当前记录在数据表中的位置</summary>
        public int Position { get; set; }

        /// <summary>最近一次过滤的条件(DataView.RowFilter 的写法)</summary>
        public string FilterExpression { get; private set; }

        /// <summary>重排序号时的最小序号</summary>
        public int MinSbxh { get; set; }

        /// <summary>
        /// 按表说明设置导航栏:有批次列时显示批次选择,isTable 为 false(视图)时不能输入新批次、重排序号与导入
        /// </summary>
        public void Initial(TablesRemark tableRemark, ColAttributeCollection colAttributes, bool isTable)
        {
            _tableRemark = tableRemark;
            _colAttributes = colAttributes;
            // The batch box shows whenever the column attributes include the batch column, but it
            // accepts typed new batches (DropDown style) only for a table. Renumbering also needs
            // an sbxh column, and only visible columns are offered for searching.
            DisplayPC = colAttributes[ColsRemark.COL_PC_DM] != null;
            PCEnable = DisplayPC && isTable;
            this.lblPC.Visible = this.cboPC.Visible = DisplayPC;
            this.cboPC.DropDownStyle = PCEnable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            this.btnResort.Visible = isTable && colAttributes["sbxh"] != null;
            this.btnDataImport.Visible = isTable;
            this.cboSearchCol.Items.Clear();
            foreach (ColAttribute col in colAttributes)
            {
                if (col.Visible)
                    this.cboSearchCol.Items.Add(col);
            }
            if (this.cboSearchCol.Items.Count > 0)
                this.cboSearchCol.SelectedIndex = 0;
            if (EndInitial != null)
                EndInitial(this, EventArgs.Empty);
        }

        /// <summary>数据库中已有的批次作为批次选择框的列表</summary>
        public void SetPCList(IEnumerable<string> pcs)
        {
            // Any non-null Tag makes cboPC_Changed return early, so refilling the list does not
            // report a batch change.
            this.cboPC.Tag = "noEvent";
            this.cboPC.SetItems(pcs);
            this.cboPC.Tag = null;
        }

        /// <summary>显示当前记录序号与记录数</summary>
        public void SetRecordInfo(int index, int count)
        {
            // index is zero-based: index 0 of 10 records shows 1/10.
            this.lblRecord.Text = string.Format("{0}/{1}", index + 1, count);
        }

        private void Orientate(OrientationRowEventHandler handler)
        {
            if (handler != null)
                handler(this, new OrientationRowEvenArgs());
        }

        private void cboPC_Changed(object sender, EventArgs e)
        {
            if (this.cboPC.Tag != null)
                return;
            // The 未填写的编号 entry stands for an empty batch. An unchanged batch raises nothing, so
            // pressing Enter after a selection does not report it twice.
            string pc = this.cboPC.Text == "未填写的编号" ? "" : this.cboPC.Text.Trim();
            if (pc == this._pc)
                return;
            this._pc = pc;
            if (PCChanged != null)
                PCChanged(this, new PCChangedEventArgs(pc));
        }

        /// <summary>回车确认输入的新批次</summary>
        private void cboPC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                cboPC_Changed(sender, e);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            ColAttribute col = this.cboSearchCol.SelectedItem as ColAttribute;
            if (col != null && Find != null)
                Find(this, new FindDataEventArgs(col.Name, this.txtSearchValue.Text.Trim()));
        }

        /// <summary>
        /// 过滤:所选列包含所输文本的记录;文本为空时显示全部
        /// </summary>
        private void btnFiltration_Click(object sender, EventArgs e)
        {
            ColAttribute col = this.cboSearchCol.SelectedItem as ColAttribute;
            if (col == null || Filtration == null)
                return;
            // Example: column mc and text a'b% give Convert(mc, 'System.String') like '%a''b[%]%'.
            // Empty text clears the condition. Handlers read the condition from FilterExpression,
            // since the args carry nothing.
            FilterExpression = this.txtSearchValue.Text.Trim().Length == 0 ? "" :
                string.Format("Convert({0}, 'System.String') like '%{1}%'", col.Name, EscapeLike(this.txtSearchValue.Text.Trim()));
            Filtration(this, new DataRowEventArgs());
        }

        /// <summary>RowFilter 的 like 文本中单引号加倍,通配符放入方括号</summary>
        public static string EscapeLike(string text)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                if (c == '\'')
                    sb.Append("''");
                else if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void btnResort_Click(object sender, EventArgs e)
        {
            if (ResortSBXH == null)
                return;
            ResortSBXHEventArgs args = new ResortSBXHEventArgs();
            args.MinSbxh = MinSbxh;
            ResortSBXH(this, args);
        }

        private void btnDataImport_Click(object sender, EventArgs e)
        {
            if (DataImport != null)
                DataImport(this, e);
        }

        private void cboLayout_Changed(object sender, EventArgs e)
        {
            // The array order must match the items added to cboLayout in InitializeComponent,
            // because the selected index picks the alignment. For example, 上下单列 at index 3 maps to
            // TopBottomSingle.
            ReadAlignmentType[] types = { ReadAlignmentType.NonColumn, ReadAlignmentType.LeftRight, ReadAlignmentType.LeftRightThree,
                                          ReadAlignmentType.TopBottomSingle, ReadAlignmentType.TopBottomDouble, ReadAlignmentType.TopBottomThree };
            if (ReadAlignmentChanged != null)
                ReadAlignmentChanged(this, new ReadAlignmentChangedEventArgs(types[this.cboLayout.SelectedIndex]));
        }

        /// <summary>
        /// 汇总字段的值改变后通知使用者
        /// </summary>
        private void SummaryColValueChanged()
        {
            if (SummaryColChanged != null)
                SummaryColChanged(this, new SummaryColChangedEventArgs(this._summaryColName, this._summaryColValue));
        }
    }
}
