/*
 * Designer part and state of the integrated query form. It lays out the table list, a filter grid
 * (field, condition, logic, value, delete), a sort grid, the action buttons and a read-only result
 * grid. The form exposes the current table, the last built Where and SortFields, and whether a
 * query was run, for callers to read after it closes. TableItem holds one queryable table's name,
 * alias, base condition and optional default sort.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;

using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;


namespace Sky.Tax.Client.SJCX
{
    public partial class frmIntegratedQuery : TaxModelForm
    {
        /// <summary>
        /// Column names of the data table that feeds the table list; the value column holds the
        /// table name.
        /// </summary>
        private const string STR_DISPLAY_NAME = "display";
        private const string STR_VALUE_NAME = "value";

        /// <summary>
        /// Created in the constructor, so it exists before Load queries tables and saved queries.
        /// </summary>
        private SqlHelper SqlHelper;
        private List<TableItem> _tableList;  
        
        private bool _query = false;
        /// <summary>
        /// Public field next to the FirstShow auto-property; the two hold separate values.
        /// </summary>
        public bool _firstShow = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gpbTableName;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ComboBox cmbTableName;
        private System.Windows.Forms.GroupBox gpbOperation;
        private System.Windows.Forms.GroupBox gpbSort;
        private System.Windows.Forms.GroupBox gpbFilter;
        private System.Windows.Forms.DataGridView dgFilter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgSort;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnFilterFieldName;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnFilterCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFilterValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnFilterLogic;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnFilterDelete;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnSortFieldName;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnSortCondition;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnSortDelete;
        private System.Windows.Forms.DataGridView dgResult;

        public frmIntegratedQuery()
        {
            InitializeComponent();
            SqlHelper = new SqlHelper();
            // Both default to true; a caller can set them false before the form loads.
            AllowChooseTable = true;
            AllowSort = true;
        }

        /// <summary>
        /// The filter grid does not let users add rows, so its rows come only from code; the sort
        /// grid does. The condition list includes like, which BuildQuery turns into a contains
        /// match.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpbTableName = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmbTableName = new System.Windows.Forms.ComboBox();
            this.gpbFilter = new System.Windows.Forms.GroupBox();
            this.dgFilter = new System.Windows.Forms.DataGridView();
            this.ColumnFilterFieldName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnFilterCondition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnFilterLogic = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnFilterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFilterDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gpbSort = new System.Windows.Forms.GroupBox();
            this.dgSort = new System.Windows.Forms.DataGridView();
            this.ColumnSortFieldName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnSortCondition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnSortDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gpbOperation = new System.Windows.Forms.GroupBox();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgResult = new System.Windows.Forms.DataGridView();
            this.gpbTableName.SuspendLayout();
            this.gpbFilter.SuspendLayout();
            this.gpbSort.SuspendLayout();
            this.gpbOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgResult)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(80, 20);
            this.Label1.Text = "数据表：";
            // 
            // cmbTableName
            // 
            this.cmbTableName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTableName.Location = new System.Drawing.Point(96, 19);
            this.cmbTableName.Name = "cmbTableName";
            this.cmbTableName.Size = new System.Drawing.Size(360, 20);
            this.cmbTableName.SelectedIndexChanged += new System.EventHandler(this.cmbTableName_SelectedIndexChanged);
            // 
            // gpbTableName
            // 
            this.gpbTableName.Controls.Add(this.Label1);
            this.gpbTableName.Controls.Add(this.cmbTableName);
            this.gpbTableName.Location = new System.Drawing.Point(8, 4);
            this.gpbTableName.Name = "gpbTableName";
            this.gpbTableName.Size = new System.Drawing.Size(744, 50);
            this.gpbTableName.Text = "数据表";
            // 
            // ColumnFilterFieldName
            // 
            this.ColumnFilterFieldName.HeaderText = "字段";
            this.ColumnFilterFieldName.Name = "ColumnFilterFieldName";
            this.ColumnFilterFieldName.Width = 200;
            // 
            // ColumnFilterCondition
            // 
            this.ColumnFilterCondition.HeaderText = "条件";
            this.ColumnFilterCondition.Items.AddRange(new object[] { "=", "<>", ">", ">=", "<", "<=", "like" });
            this.ColumnFilterCondition.Name = "ColumnFilterCondition";
            // 
            // ColumnFilterLogic
            // 
            this.ColumnFilterLogic.HeaderText = "逻辑";
            this.ColumnFilterLogic.Items.AddRange(new object[] { "and", "or" });
            this.ColumnFilterLogic.Name = "ColumnFilterLogic";
            this.ColumnFilterLogic.Width = 70;
            // 
            // ColumnFilterValue
            // 
            this.ColumnFilterValue.HeaderText = "值";
            this.ColumnFilterValue.Name = "ColumnFilterValue";
            this.ColumnFilterValue.Width = 200;
            // 
            // ColumnFilterDelete
            // 
            this.ColumnFilterDelete.HeaderText = "";
            this.ColumnFilterDelete.Name = "ColumnFilterDelete";
            this.ColumnFilterDelete.Text = "删除";
            this.ColumnFilterDelete.UseColumnTextForButtonValue = true;
            this.ColumnFilterDelete.Width = 60;
            // 
            // dgFilter
            // 
            this.dgFilter.AllowUserToAddRows = false;
            this.dgFilter.AllowUserToDeleteRows = false;
            this.dgFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColumnFilterFieldName,
                this.ColumnFilterCondition,
                this.ColumnFilterLogic,
                this.ColumnFilterValue,
                this.ColumnFilterDelete });
            this.dgFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgFilter.Name = "dgFilter";
            this.dgFilter.RowHeadersVisible = false;
            this.dgFilter.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFilter_CellContentClick);
            this.dgFilter.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFilter_CellValueChanged);
            this.dgFilter.CurrentCellDirtyStateChanged += new System.EventHandler(this.dg_CurrentCellDirtyStateChanged);
            this.dgFilter.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_DataError);
            // 
            // gpbFilter
            // 
            this.gpbFilter.Controls.Add(this.dgFilter);
            this.gpbFilter.Location = new System.Drawing.Point(8, 58);
            this.gpbFilter.Name = "gpbFilter";
            this.gpbFilter.Size = new System.Drawing.Size(744, 150);
            this.gpbFilter.Text = "过滤条件";
            // 
            // ColumnSortFieldName
            // 
            this.ColumnSortFieldName.HeaderText = "字段";
            this.ColumnSortFieldName.Name = "ColumnSortFieldName";
            this.ColumnSortFieldName.Width = 200;
            // 
            // ColumnSortCondition
            // 
            this.ColumnSortCondition.HeaderText = "排序";
            this.ColumnSortCondition.Items.AddRange(new object[] { "asc", "desc" });
            this.ColumnSortCondition.Name = "ColumnSortCondition";
            // 
            // ColumnSortDelete
            // 
            this.ColumnSortDelete.HeaderText = "";
            this.ColumnSortDelete.Name = "ColumnSortDelete";
            this.ColumnSortDelete.Text = "删除";
            this.ColumnSortDelete.UseColumnTextForButtonValue = true;
            this.ColumnSortDelete.Width = 60;
            // 
            // dgSort
            // 
            this.dgSort.AllowUserToDeleteRows = false;
            this.dgSort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColumnSortFieldName,
                this.ColumnSortCondition,
                this.ColumnSortDelete });
            this.dgSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSort.Name = "dgSort";
            this.dgSort.RowHeadersVisible = false;
            this.dgSort.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSort_CellContentClick);
            this.dgSort.CurrentCellDirtyStateChanged += new System.EventHandler(this.dg_CurrentCellDirtyStateChanged);
            this.dgSort.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_DataError);
            // 
            // gpbSort
            // 
            this.gpbSort.Controls.Add(this.dgSort);
            this.gpbSort.Location = new System.Drawing.Point(8, 212);
            this.gpbSort.Name = "gpbSort";
            this.gpbSort.Size = new System.Drawing.Size(744, 110);
            this.gpbSort.Text = "排序";
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new System.Drawing.Point(16, 18);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(75, 25);
            this.btnValidate.Text = "检查";
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // btnDisplay
            // 
            this.btnDisplay.Location = new System.Drawing.Point(101, 18);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(75, 25);
            this.btnDisplay.Text = "查询";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(186, 18);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(271, 18);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 25);
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(356, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gpbOperation
            // 
            this.gpbOperation.Controls.Add(this.btnValidate);
            this.gpbOperation.Controls.Add(this.btnDisplay);
            this.gpbOperation.Controls.Add(this.btnSave);
            this.gpbOperation.Controls.Add(this.btnReset);
            this.gpbOperation.Controls.Add(this.btnClose);
            this.gpbOperation.Location = new System.Drawing.Point(8, 326);
            this.gpbOperation.Name = "gpbOperation";
            this.gpbOperation.Size = new System.Drawing.Size(744, 52);
            this.gpbOperation.Text = "操作";
            // 
            // dgResult
            // 
            this.dgResult.AllowUserToAddRows = false;
            this.dgResult.AllowUserToDeleteRows = false;
            this.dgResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgResult.Location = new System.Drawing.Point(8, 384);
            this.dgResult.Name = "dgResult";
            this.dgResult.ReadOnly = true;
            this.dgResult.Size = new System.Drawing.Size(744, 230);
            // 
            // frmIntegratedQuery
            // 
            this.ClientSize = new System.Drawing.Size(760, 640);
            this.Controls.Add(this.gpbTableName);
            this.Controls.Add(this.gpbFilter);
            this.Controls.Add(this.gpbSort);
            this.Controls.Add(this.gpbOperation);
            this.Controls.Add(this.dgResult);
            this.Name = "frmIntegratedQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "综合查询";
            this.Load += new System.EventHandler(this.frmIntegratedQuery_Load);
            this.gpbTableName.ResumeLayout();
            this.gpbFilter.ResumeLayout();
            this.gpbSort.ResumeLayout();
            this.gpbOperation.ResumeLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgResult)).EndInit();
            this.ResumeLayout(false);
        }

        #region 表示当前数据表设置项的属性

        /// <summary>
        /// Null until a table is first chosen, which BuildQuery checks before anything else.
        /// </summary>
        public TableItem CurrentTable
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Null before Load builds it.
        /// </summary>
        public List<TableItem> TableList
        {
            get { return _tableList; }
        }

        /// <summary>
        /// Filter text built from the filter grid rows; only this form can set it.
        /// </summary>
        public string Where
        {
            get;
            private set;
        }

        /// <summary>
        /// Sort clause built from the sort grid rows; only this form can set it.
        /// </summary>
        public string SortFields
        {
            get;
            private set;
        }

        public bool AllowChooseTable
        {
            get;
            set;
        }

        public bool AllowSort
        {
            get;
            set;
        }

        /// <summary>
        /// Shows whether the user asked for the query, as opposed to closing the form; only this
        /// form can set it.
        /// </summary>
        public bool Query
        {
            get;
            private set;
        }

        public bool FirstShow
        {
            get;
            set;
        }
        
    }

    /// <summary>
    /// The auto-properties do not use the private fields declared next to them; those fields stay
    /// null.
    /// </summary>
    public class TableItem
    {
        private string _name;

        public string Name
        {
            get;
            private set;
        }

        private string _alias;

        public string Alias
        {
            get;
            private set;
        }

        private string _baseWhere;

        /// <summary>
        /// Fixed condition that is always applied to this table, separate from the user's filter.
        /// </summary>
        public string BaseWhere
        {
            get;
            private set;
        }

        private string _defaultSort;

        /// <summary>
        /// DefaultSort is not set here, so it stays null unless a caller assigns it.
        /// </summary>
        public TableItem(string name, string alias, string baseWhere)
        {
            Name = name;
            Alias = alias;
            BaseWhere = baseWhere;
        }

        /// <summary>
        /// Used by the Display button only when the sort grid gives no fields.
        /// </summary>
        public string DefaultSort
        {
            get;
            set;
        }

    }
}
