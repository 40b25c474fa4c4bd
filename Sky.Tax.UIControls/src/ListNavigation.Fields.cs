/*
 * Declares the state, events and properties of a record navigation toolstrip. It has first,
 * previous, next and last buttons, a PC combo, a summary-column combo, and search, filter, import
 * and resort buttons. The PC and SummaryColValue setters keep their combo boxes in step with the
 * stored values and add a placeholder entry when a value is missing. While they change a combo
 * from code they put a marker in its Tag and clear it afterwards. The summary column's name, alias
 * and value are passed on to a NavigationHelper.
 */
namespace Sky.Tax.UIControls
{
    using Sky.Framework;
    using Sky.Tax.RunTime;
    using Sky.Tax.SysPermHelper;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class ListNavigation : ToolStrip
    {
        #region 扩展变量

        private NavigationHelper _navigationHelper;
        private PCComboBox cboPC;
        private ToolStripButton btnFirst;
        private ToolStripButton btnPrev;
        private ToolStripButton btnNext;
        private ToolStripButton btnLast;
        private ToolStripButton btnDataImport;//数据导入
        private ToolStripButton btnFiltration;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripComboBox cboSearchCol;
        private ToolStripTextBox txtSearchValue;
        private ToolStripButton btnFind;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripButton btnLocalityRead;//开启根据客户端读取
        private ToolStripComboBox cboLayout;
        private ToolStripLabel lblPC;
        private ToolStripLabel lblRecord;
        private ToolStripButton btnResort;
        private ToolStripLabel lblSummaryCol;
        private ToolStripComboBox cboSummaryCol;
        #endregion

        #region 新变量
        private bool _pcEnable;
        private bool _first;
        private bool _showAlsoSummaryCol;
        private string _summaryColAlias;
        private string _summaryColValue;
        /// <summary>
        /// 用来保存最后一次选择的汇总字段的值
        /// </summary>
        private string _summaryLastSelectedColValue;
        private string _pc;
        /// <summary>
        /// Static, so the column-name dictionary is shared by every ListNavigation in the process.
        /// </summary>
        private static IDictionary<string, string> _dicTsdz;
        private string _summaryColName;
        private bool _pcNavigationVisible;
        private TablesRemark _tableRemark;
        private ColAttributeCollection _colAttributes;
        #endregion

        static ListNavigation()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 在通过定位按钮跳转到指定的记录时发生
        /// </summary>
        public event OrientationRowEventHandler FirstRow;

        public event OrientationRowEventHandler LastRow;

        public event OrientationRowEventHandler PrevRow;

        public event OrientationRowEventHandler NextRow;

        //2010-08-17 
        public event DataPrintEventHandler Print;

        /// <summary>
        /// 在过滤记录之前/之后发生
        /// </summary>
        public event DataRowEventHandler Filtration;

        /// <summary>
        /// 在查找记录之前发生
        /// </summary>
        public event FindDataEventHandler Find;

        /// <summary>
        /// 获取记录时发生
        /// </summary>
        public event ShowInfoEventHandler ShowInfo;

        /// <summary>
        /// PC改变，发生在PC改变后
        /// </summary>
        public event PCChangedEventHandler PCChanged;


        public event SummaryColChangedEventHandler SummaryColChanged;


        /// <summary>
        /// 对SBXH重新排序
        /// </summary>
        public event ResortSBXHEventHandler ResortSBXH;


        public event ReadAlignmentChangedEventHandler ReadAlignmentChanged;

        /// <summary>
        /// 完成初始化发生
        /// </summary>
        public event EventHandler EndInitial;


        public event EventHandler DataImport;
        /// <summary>
        /// 列名字典表提示对话框
        /// </summary>
        public static IDictionary<string, string> DicTsdz
        {
            get
            {
                return _dicTsdz;
            }
        }

        /// <summary>
        /// 获取一个值，该值卡示是否显示PC字段
        /// </summary>
        public bool DisplayPC { get; private set; }

        public bool ListButtonVisible { get; set; }
        /// <summary>
        /// 获取PC字段的最大值
        /// </summary>
        public string PCMax { get; }

        public bool PCEnable
        {
            get
            {
                return this._pcEnable;
            }
            set
            {
                this._pcEnable = value;
            }
        }

        /// <summary>
        /// 获取或设置当前PC值
        /// </summary>
        public string PC
        {
            get
            {
                // Trims on read as well, although the setter already stores _pc trimmed.
                return this._pc.Trim();
            }
            set
            {
                // Null is treated as an empty PC.
                if (value == null)
                {
                    value = "";
                }
                this._pc = value.Trim();
                // An empty list with PC editing enabled gets the incoming value as its first item
                // before the text is set.
                if (((this.cboPC.Items.Count == 0) && this.PCEnable) && (value != ""))
                {
                    this.cboPC.Items.Add(value);
                }
                // The noEvent tag is set only around this programmatic text change and cleared
                // right after it.
                if (this.cboPC.Text != value)
                {
                    this.cboPC.Tag = "noEvent";
                    this.cboPC.Text = value;
                    this.cboPC.Tag = null;
                }
                // Example: with PCEnable false and PC "03" missing from the list, the placeholder
                // is added if absent and shown, while _pc keeps "03".
                if (this.PC != "")
                {
                    if (this.cboPC.FindStringExact(this.PC) < 0)
                    {
                        this.cboPC.Tag = "noEvent";
                        // An unknown PC is added as-is only when editing is enabled. Otherwise the
                        // placeholder entry is added once and shown instead.
                        if (this.PCEnable)
                        {
                            this.cboPC.Items.Add(this.PC);
                        }
                        else
                        {
                            if (this.cboPC.FindStringExact("未填写的编号") < 0)
                                this.cboPC.Items.Add("未填写的编号");
                            this.cboPC.Text = "未填写的编号";
                        }
                        this.cboPC.Refresh();
                        this.cboPC.Tag = null;
                    }
                }
                else
                {
                    // An empty PC shows the placeholder text, but unlike the branch above it does
                    // not add the placeholder to the items.
                    this.cboPC.Text = "未填写的编号";
                }
            }
        }

        /// <summary>
        /// 获取一个值，该值表示是否显示汇总字段
        /// </summary>
        public bool DisplaySummaryCol { get; private set; }


        /// <summary>
        /// 获取或设置汇总字段的标题
        /// </summary>
        public string SummaryColAlias
        {
            get
            {
                return this._summaryColAlias;
            }
            set
            {
                this._summaryColAlias = value;
                // When the summary column is hidden, the alias is only stored. Example: alias
                // Region gives the label text "Region:".
                if (this.DisplaySummaryCol)
                {
                    this.lblSummaryCol.Text = this.SummaryColAlias + ":";
                    // The helper's summary column and alias are left alone while the helper is set
                    // to the PC column.
                    if (this._navigationHelper.SummaryCol != ColsRemark.COL_PC_DM)
                    {
                        this._navigationHelper.SummaryCol = this._summaryColName;
                        this._navigationHelper.SummaryColAlias = this.SummaryColAlias;
                    }
                }
            }
        }

        protected string SummaryColName
        {
            get
            {
                return this._summaryColName;
            }
        }
        /// <summary>
        /// 获取或设置当前汇总字段的值
        /// </summary>
        public string SummaryColValue
        {
            get
            {
                return this._summaryColValue;
            }
            set
            {
                this._summaryColValue = value;
                // Unless the summary combo is shown, only the stored value changes, and the helper
                // is not told.
                if (this._showAlsoSummaryCol)
                {
                    int index = -1;
                    // A null or empty value skips the search and is handled like a value that was
                    // not found, with index staying -1.
                    if (!string.IsNullOrEmpty(value))
                    {
                        index = this.cboSummaryCol.FindStringExact(value);
                    }
                    // A value that is missing from the list records the placeholder as the last
                    // selected value.
                    if (index < 0)
                    {
                        this._summaryLastSelectedColValue = "未填写编号";
                    }
                    else if (index >= this.cboSummaryCol.Items.Count)
                    {
                        this._summaryLastSelectedColValue = "未填写编号";
                    }
                    if (index < 0)
                    {
                        // The "NoThisTag" tag marks this change as programmatic while the
                        // placeholder is added once and selected.
                        this.cboSummaryCol.Tag = "NoThisTag";
                        if (this.cboSummaryCol.FindStringExact("未填写编号") < 0)
                            this.cboSummaryCol.Items.Add("未填写编号");
                        // This placeholder differs from the PC combo's, so each combo must be
                        // searched with its own string.
                        this.cboSummaryCol.Text = "未填写编号";
                        this.cboSummaryCol.ComboBox.Refresh();
                        this.cboSummaryCol.Tag = null;
                    }
                    else
                    {
                        // A match selects that entry and remembers its text. Example: a value
                        // found at index 2 selects item 2.
                        this.cboSummaryCol.SelectedIndex = index;
                        this._summaryLastSelectedColValue = this.cboSummaryCol.Text;
                    }
                    // The helper always gets the caller's value, never the placeholder, before the
                    // change hook runs.
                    this._navigationHelper.SummaryColValue = value;
                    this.SummaryColValueChanged();
                }
            }
        }

        public System.Windows.Forms.ComboBox.ObjectCollection SummaryColValueCollection
        {
            get
            {
                // Returns the combo's live item collection, so adding or removing items here
                // changes the dropdown directly.
                return this.cboSummaryCol.Items;
            }
        }

        /// <summary>
        /// 获取一个值，该值表示是否在数据操作中
        /// </summary>
        public bool IsBusy { get; private set; }

        /// <summary>
        /// 获取列定义集合
        /// </summary>
        public TablesRemark TableRemark
        {
            get
            {
                return _tableRemark;
            }
        }

        /// <summary>
        /// 获取列属性集合
        /// </summary>
        private ColAttributeCollection ColAttributes
        {
            get
            {
                return this._colAttributes;
            }
        }
    }
}
