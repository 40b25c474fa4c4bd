using System.Collections.Generic;
using System.Windows.Forms;

using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;


namespace Sky.Tax.Client.SJCX
{
    public partial class frmIntegratedQuery : TaxModelForm
    {
        private const string STR_DISPLAY_NAME = "display";
        private const string STR_VALUE_NAME = "value";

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

        #region 表示当前数据表设置项的属性

        public TableItem CurrentTable
        {
            get;
            private set;
        }

        #endregion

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

        public string DefaultSort
        {
            get;
            set;
        }

    }
}
