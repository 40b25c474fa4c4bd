using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;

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

        /// <summary>主从两表以同名的关联号(glh)相连</summary>
        public MyDeclareDataView()
            : this("glh", "glh")
        {
        }

        public MyDeclareDataView(string masterKey, string slaveKey)
        {
            _masterKey = masterKey;
            _slaveKey = slaveKey;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.splitContainer1 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.dgv_Master = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new GroupBox();
            this.dgv_Slave = new System.Windows.Forms.DataGridView();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.SplitterDistance = 200;
            this.groupBox1.Controls.Add(this.dgv_Master);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.dgv_Master.AllowUserToAddRows = false;
            this.dgv_Master.Dock = DockStyle.Fill;
            this.dgv_Master.MultiSelect = false;
            this.dgv_Master.Name = "dgv_Master";
            this.dgv_Master.ReadOnly = true;
            this.dgv_Master.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Master.SelectionChanged += new EventHandler(this.dgv_Master_SelectionChanged);
            this.groupBox2.Controls.Add(this.dgv_Slave);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.dgv_Slave.AllowUserToAddRows = false;
            this.dgv_Slave.Dock = DockStyle.Fill;
            this.dgv_Slave.Name = "dgv_Slave";
            this.dgv_Slave.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 22;
            this.panel1.Name = "panel1";
            this.label1.Dock = DockStyle.Fill;
            this.label1.Name = "label1";
            this.progressBar1.Dock = DockStyle.Right;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Width = 150;
            // 
            // MyDeclareDataView
            // 
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "MyDeclareDataView";
            this.Size = new System.Drawing.Size(600, 400);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示主表(标题取自其表说明)与从表;从表只列与主表当前行关联号相同的行,没有从表时收起从表一栏。
        /// 完成时引发 EndInitial
        /// </summary>
        public void Initial(Sky.Tax.SysPermHelper.TablesRemark tableRemark, DataTable master, string slaveCaption, DataTable slave)
        {
            IsBusy = true;
            _cancelled = false;
            progressBar1.Value = 0;
            _tableRemark = tableRemark;
            _colsAttribute = new ColAttributeCollection(tableRemark);
            _masterColumns = new Dictionary<string, IList<string>>();
            _masterColumns[tableRemark.Name] = new List<string>();
            foreach (ColAttribute col in _colsAttribute)
            {
                if (master.Columns.Contains(col.Name))
                {
                    master.Columns[col.Name].Caption = col.Alias;
                    _masterColumns[tableRemark.Name].Add(col.Name);
                }
            }
            _masterTable = master;
            _slaveTable = slave;
            groupBox1.Text = tableRemark.Alias;
            groupBox2.Text = slaveCaption;
            dgv_Master.DataSource = master;
            foreach (DataGridViewColumn col in dgv_Master.Columns)
                col.HeaderText = master.Columns[col.DataPropertyName].Caption;
            _slaveColumns = new Dictionary<string, IList<string>>();
            splitContainer1.Panel2Collapsed = slave == null || !slave.Columns.Contains(_slaveKey) || !master.Columns.Contains(_masterKey);
            if (!splitContainer1.Panel2Collapsed)
            {
                _slaveColumns[slaveCaption] = new List<string>();
                foreach (DataColumn col in slave.Columns)
                    _slaveColumns[slaveCaption].Add(col.ColumnName);
                dgv_Slave.DataSource = new DataView(slave);
            }
            _initialized = true;
            progressBar1.Value = progressBar1.Maximum;
            label1.Text = master.Rows.Count + " 行";
            dgv_Master_SelectionChanged(this, EventArgs.Empty);
            IsBusy = false;
            if (EndInitial != null)
                EndInitial(this, EventArgs.Empty);
        }

        private void dgv_Master_SelectionChanged(object sender, EventArgs e)
        {
            if (!_initialized || _cancelled || splitContainer1.Panel2Collapsed || dgv_Master.CurrentRow == null)
                return;
            object key = ((DataRowView)dgv_Master.CurrentRow.DataBoundItem)[_masterKey];
            ((DataView)dgv_Slave.DataSource).RowFilter = key == DBNull.Value ? "1 = 0" : _slaveKey + " = '" + key.ToString().Replace("'", "''") + "'";
            label1.Text = _masterTable.Rows.Count + " 行；关联 " + ((DataView)dgv_Slave.DataSource).Count + " 行";
        }

        /// <summary>取消:不再随主表当前行筛选从表</summary>
        public void Cancel()
        {
            _cancelled = true;
        }
    }
}
