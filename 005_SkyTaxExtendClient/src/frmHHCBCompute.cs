using System.Data;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Factory;
using Env = Sky.Framework.ApplicationEnvironment;
using Sky.Framework.Utilities;
using Sky.Tax.Model;
using Sky.Catch.Factory;
using Sky.Catch.Model;
using Sky.Framework.UI;
using Sky.Framework.Data.Extensions;
using System.ComponentModel;

namespace Sky.Tax.Extend.Client
{
    public abstract partial class frmHHCBCompute : MyForm
    {
        #region Components
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button1;
        private GroupBox groupBox2;
        private TabPage tabPage1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private TabPage tabPage2;
        private Button button2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private ComboBox comboBox1;
        private Sky.Tax.UIControls.DataGridView dataGridView1;
        private Sky.Tax.UIControls.DataGridView dataGridView2;
        private TabControl tabControl1;
        private Sky.Framework.Helper.ExcelHelper_NPOI _excelHelper = new Sky.Framework.Helper.ExcelHelper_NPOI();
        private Sky.Framework.Helper.IDatabaseAccess _sqlHelper;
        private readonly string _discountFilePath;
        private DataGridViewCellStyle _cellStyle = new DataGridViewCellStyle();
        #endregion

        #region protected_Properties
        /// <summary>
        /// Upper bound for the computed value. Each subclass defines it and should keep it at or
        /// above HHCB_Min.
        /// </summary>
        protected abstract double HHCB_Max { get; }

        /// <summary>
        /// Lower bound for the computed value, defined by the subclass.
        /// </summary>
        protected abstract double HHCB_Min { get; }
        #endregion

        #region abstract_Methods
        /// <summary>
        /// Subclass query that returns rows keyed by both GLH and SPDM.
        /// </summary>
        protected abstract DataTable GetHHCB_GLHAndSPDM();

        /// <summary>
        /// Subclass query that returns rows keyed by GLH alone.
        /// </summary>
        protected abstract DataTable GetHHCB_GLH();
        #endregion

        #region Public_Methods
        /// <summary>
        /// Current batch number, read from the numeric control as text. Decimal.ToString follows
        /// the current culture.
        /// </summary>
        protected string Current_PC
        {
            get
            {
                return this.numPC.Value.ToString();
            }
        }

        /// <summary>
        /// Filing period key: the configured year followed by the formatted quarter, so both parts
        /// must be set in ConfigTable before this is read.
        /// </summary>
        protected string Current_SBNY
        {
            get
            {
                return ConfigTable.Current_SSQ_Y + FormatQuarter(ConfigTable.Current_SSQ_Q); ;
            }
        }

        public Sky.Framework.Helper.IDatabaseAccess SqlHelper
        {
            get
            {
                return this._sqlHelper;
            }
        }
        #endregion
        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frmHHCBCompute()
        {
            ElberexCopyRight.Startup();
        }
    }
}
