using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.Client.PubForm;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.Client.Tools;



namespace Sky.Tax.Client.SJCL
{
    public partial class frmMoveData : TaxModelForm
    {
        private SqlHelper SqlHelper;
        private const string TEXT_INFO = "将当前数据转移至其他批次";
        /// <summary>
        /// Supplies new serial numbers for rows moved into the target batch, so they do not clash
        /// with rows already there.
        /// </summary>
        private GetNewSbxhOnMovingDataDelegate _GetNewSbxhOnMovingData;
        private string sqlWhereCurrentRow;
        private string sqlWhereCurrentList;
        private string targetTableName;
        
        private string currentPC;
        /// <summary>
        /// When true, the moved rows are also kept in their source batch, so this is a copy rather
        /// than a move.
        /// </summary>
        private bool holdOldData;

        private DataRow currentRow;
        private DataTable dataList;
        private string rowFilter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBoxBorder;
        private System.Windows.Forms.Panel skyPanel_split;
        private System.Windows.Forms.Button skyButton_OK;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.RadioButton skyRadioButtonRow;
        private System.Windows.Forms.RadioButton skyRadioButtonList;
        private System.Windows.Forms.Button skyButton_Cancel;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Label Label_split0;
        private System.Windows.Forms.Label Label_condition;
        private System.Windows.Forms.Label Label_Sbny;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_SBNY;
        private System.Windows.Forms.Label Label_Pc;
        private System.Windows.Forms.ComboBox skyComboBox_PC;

        public GetNewSbxhOnMovingDataDelegate GetNewSbxhOnMovingData
        {
            get { return _GetNewSbxhOnMovingData; }
            private set { _GetNewSbxhOnMovingData = value; }
        }

        public event MoveDataSuccessEventHandler MoveDataSuccess;

        public bool HoldOldData
        {
            get { return holdOldData; }
            set { holdOldData = value; }
        }

        public string TargetTableName
        {
            get { return targetTableName; }
            set { targetTableName = value; }
        }

        /// <summary>
        /// Condition that selects only the current record; used when the single-row option is
        /// chosen.
        /// </summary>
        public string SQLWhereCurrentRow
        {
            get { return this.sqlWhereCurrentRow; }
            set { this.sqlWhereCurrentRow = value; }
        }

        /// <summary>
        /// Condition that selects the whole current list; used when the list option is chosen.
        /// </summary>
        public string SQLWhereCurrentList
        {
            get { return this.sqlWhereCurrentList; }
            set { this.sqlWhereCurrentList = value; }
        }

        public DataRow CurrentRow
        {
            get { return this.currentRow; }
            set { currentRow = value; }
        }

        public DataTable DataList
        {
            get { return this.dataList; }
            set { dataList = value; }
        }

        public string RowFilter
        {
            get { return this.rowFilter; }
        }

        /// <summary>
        /// Batch the data comes from, so it can be left out as a target.
        /// </summary>
        public string CurrentPC
        {
            get { return this.currentPC; }
            set { this.currentPC = value; }
        }

    }
}
