using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Framework.Data.Extensions;
using Sky.Framework.UI;
using Sky.Framework.Utilities;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using System.Drawing.Drawing2D;

namespace Sky.Tax.Extend.Client.Controls
{
    /// <summary>
    /// Master/detail view of declaration data. Rows in the slave grid are tied to the master
    /// through the key column names.
    /// </summary>
    public class MyDeclareDataView : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv_Master;
        private Panel panel1;
        private GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgv_Slave;
        private Label label1;
        private ProgressBar progressBar1;
        private IDictionary<string, IList<string>> _masterColumns;
        private IDictionary<string, IList<string>> _slaveColumns;
        private ColAttributeCollection _colsAttribute;
        private Sky.Tax.SysPermHelper.TablesRemark _tableRemark;
        /// <summary>
        /// Key names are readonly and fixed when the control is built.
        /// </summary>
        private readonly string _masterKey;
        private readonly string _slaveKey;
        private bool _initialized;
        private DataTable _masterTable;
        private DataTable _slaveTable;
        private bool _cancelled;

        /// <summary>
        /// Raised when loading finishes; check IsBusy before starting another load.
        /// </summary>
        public event EventHandler EndInitial;

        public bool IsBusy { get; private set; }
        
        /// <summary>
        /// Null when the grid is unbound or bound to something other than a DataTable, because of
        /// the "as" cast.
        /// </summary>
        public DataTable MasterDataSource { get { return dgv_Master.DataSource as DataTable; } }

        public DataTable SlaveDataSource { get { return dgv_Slave.DataSource as DataTable; } }

        /// <summary>
        /// Set by callers. It is not updated by the code shown here.
        /// </summary>
        public bool IsSame { get; set; }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static MyDeclareDataView()
        {
            ElberexCopyRight.Startup();
        }
    }
}
