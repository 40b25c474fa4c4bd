using System.Windows.Forms;

using System.Collections.Generic;
using Sky.Tax.RunTime;
using Sky.Framework.UI;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Factory;
using Sky.Tax.SysPermHelper;
using System.Data;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Declaration-record management form. Each tab and each table's query depend on the
    /// permissions granted by the license.
    /// </summary>
    public class frmSBSJGL : Sky.Framework.UI.MyForm
    {
        private Sky.Tax.RunTime.License _license;
        private DataTable _dataTable;
        /// <summary>
        /// Tab pages kept aside so they can be shown or hidden as permissions allow.
        /// </summary>
        private List<TabPage> _tabPages;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Button button1;
        private Button button2;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox comboBox3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel3;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private ToolStrip toolStrip1;

        static frmSBSJGL()
        {
            ElberexCopyRight.Startup();
        }

        private TableInfo _tableInfo;

        public frmSBSJGL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.comboBox2 = new ComboBox();
            this.label3 = new Label();
            this.comboBox3 = new ComboBox();
            this.button1 = new Button();
            this.panel3 = new Panel();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.button2 = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.comboBox1, this.label2, this.comboBox2, this.label3, this.comboBox3, this.button1, this.panel3 });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 64;
            this.panel1.Name = "panel1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Text = "申报表";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(60, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(220, 20);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 11);
            this.label2.Name = "label2";
            this.label2.Text = "申报年月";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(350, 7);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(80, 20);
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(440, 11);
            this.label3.Name = "label3";
            this.label3.Text = "批次";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(475, 7);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(60, 20);
            this.button1.Location = new System.Drawing.Point(550, 6);
            this.button1.Name = "button1";
            this.button1.Text = "查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.panel3.Controls.AddRange(new Control[] { this.checkBox1, this.checkBox2, this.checkBox3 });
            this.panel3.Location = new System.Drawing.Point(10, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(600, 26);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(0, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "只列已正式申报的";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(140, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "只列未正式申报的";
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(280, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "含已删除的";
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new Control[] { this.label4, this.button2 });
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Height = 36;
            this.panel2.Name = "panel2";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 11);
            this.label4.Name = "label4";
            this.button2.Location = new System.Drawing.Point(500, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 23);
            this.button2.Text = "删除所选批次";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "申报数据";
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "已正式申报的数据";
            // 
            // frmSBSJGL
            // 
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSBSJGL";
            this.Text = "申报数据管理";
            this.Load += new System.EventHandler(this.frmSBSJGL_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 申报表为登录用户有其录入窗体权限的各表;已正式申报数据的一页与删除批次要有效的注册证书,
        /// 没有时该页收起、按钮不可用
        /// </summary>
        private void frmSBSJGL_Load(object sender, System.EventArgs e)
        {
            _license = TaxRunning.GetLicenseByName(TaxRunning.Global.PATH_LICENSE_FILE);
            _tabPages = new List<TabPage> { tabPage1, tabPage2 };
            // Later code reaches these views as Controls[0], so each page must keep its view as
            // the first control.
            tabPage1.Controls.Add(new Sky.Tax.Extend.Client.Controls.MyDeclareDataView { Dock = DockStyle.Fill, Name = "declareDataView1" });
            tabPage2.Controls.Add(new Sky.Tax.UIControls.DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, Name = "dgv_" + tabPage2.Name });
            // Without a license the second page is taken off the tab control but stays in
            // _tabPages.
            if (_license == null)
            {
                tabControl1.TabPages.Remove(tabPage2);
                button2.Enabled = false;
                label4.Text = "没有有效的注册证书：已正式申报的数据与批次删除不可用";
            }
            IDatabaseAccess biz = Sky.Tax.Factory.SqlHelper.Create();
            List<string> tables = new List<string>();
            foreach (TablesRemark table in TablesRemark.TableCache)
            {
                // Only tables that exist in the database and have an sbny column are offered,
                // since every later query filters on sbny.
                if (biz.TableExists(table.Name) && table.Cols["sbny"] != null)
                    tables.Add(table.Name);
            }
            // Of those tables, only the ones the user holds a permission for are listed, shown as
            // "Alias(name)".
            foreach (KeyValuePair<TaxPerm, string> pair in TaxPerm.GetPrintPerms(TaxRunning.Global.UserID, tables))
                comboBox1.Items.Add(new PermItem(TablesRemark.GetTableRemark(pair.Value).Alias + "(" + pair.Value + ")", pair.Key, pair.Value));
            // Setting the index raises comboBox1_SelectedIndexChanged, which fills the months and,
            // through that, the batches.
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = 0;
            else
                ShowMessage("没有可管理的申报表");
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PermItem item = (PermItem)comboBox1.SelectedItem;
            _tableInfo = new TableInfo(Sky.Tax.Factory.SqlHelper.Create(), TablesRemark.GetTableRemark(item.TableName));
            comboBox2.Items.Clear();
            // Months are listed newest first, so index 0 picks the latest month.
            foreach (DataRow row in _tableInfo.DbAccess.ExecuteDatatable("select distinct sbny from " + _tableInfo.TableName + " order by sbny desc").Rows)
                comboBox2.Items.Add(row[0].ToString());
            if (comboBox2.Items.Count > 0)
                comboBox2.SelectedIndex = 0;
            else
                comboBox3.Items.Clear();
        }

        private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            comboBox3.Items.Clear();
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            foreach (DataRow row in sql.ExecuteDatatable("select distinct pc from " + _tableInfo.TableName + " where sbny = @sbny order by pc", sql.Parameter("@sbny", comboBox2.Text)).Rows)
                comboBox3.Items.Add(row[0].ToString());
            if (comboBox3.Items.Count > 0)
                comboBox3.SelectedIndex = 0;
        }

        /// <summary>所选表、申报年月与批次的数据;有证书时另列其中已正式申报的</summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // _tableInfo is null until a table is selected. An empty month means the table has no
            // rows.
            if (_tableInfo == null || comboBox2.Text.Length == 0)
            {
                ShowMessage("所选申报表没有数据");
                return;
            }
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            // Runs the base query with a condition that is always false, so only the columns come
            // back. This tells the code whether the table has zssbrq and delstatus before the
            // filter is built. For example, "select * from ckbgd where 1 = 0" returns no rows but
            // every column.
            DataColumnCollection columns = sql.ExecuteDatatable(_tableInfo.StrQuerySql + "1 = 0").Columns;
            bool hasZssbrq = columns.Contains("zssbrq");
            string where = "sbny = @sbny and pc = @pc";
            if (checkBox1.Checked)
                where += hasZssbrq ? " and ifnull(zssbrq, '') <> ''" : " and 1 = 0";
            // Without zssbrq this box adds nothing, because every row counts as not formally
            // declared. With both boxes checked on a table that has zssbrq, the two conditions
            // contradict each other and the result is empty.
            if (checkBox2.Checked && hasZssbrq)
                where += " and ifnull(zssbrq, '') = ''";
            // Rows soft-deleted by button2 are hidden unless box 3 is checked. A null delstatus or
            // 0 counts as not deleted.
            if (!checkBox3.Checked && columns.Contains("delstatus"))
                where += " and (delstatus is null or delstatus = 0)";
            _tableInfo.Where = where;
            _dataTable = sql.ExecuteDatatable(_tableInfo.StrQuerySql + where, sql.Parameter("@sbny", comboBox2.Text), sql.Parameter("@pc", comboBox3.Text));
            foreach (ColAttribute col in _tableInfo.ColsAttribute)
            {
                if (_dataTable.Columns.Contains(col.Name))
                    _dataTable.Columns[col.Name].Caption = col.Alias;
            }
            // 出口与进货报关单以关联号互为主从
            string linked = _tableInfo.TableName == "ckbgd" ? "jkbgd" : _tableInfo.TableName == "jkbgd" ? "ckbgd" : null;
            // For ckbgd and jkbgd, the other table's rows for the same month, across all batches,
            // are passed as the linked set. Other tables pass an empty alias and null.
            DataTable slave = linked == null ? null : sql.ExecuteDatatable("select * from " + linked + " where sbny = @sbny", sql.Parameter("@sbny", comboBox2.Text));
            ((Sky.Tax.Extend.Client.Controls.MyDeclareDataView)tabPage1.Controls[0]).Initial(_tableInfo.TableRemark, _dataTable, linked == null ? "" : TablesRemark.GetTableRemark(linked).Alias, slave);
            if (_license != null)
            {
                // Clone copies the schema only. The second tab gets imported copies of the
                // matching rows, not the first tab's table.
                DataTable zssb = _dataTable.Clone();
                // DataTable.Select takes the DataColumn expression syntax, so isnull is used here
                // while the SQL above uses ifnull. Without zssbrq no row is imported and the
                // second tab shows only the columns.
                foreach (DataRow row in hasZssbrq ? _dataTable.Select("isnull(zssbrq, '') <> ''") : new DataRow[0])
                    zssb.ImportRow(row);
                ((System.Windows.Forms.DataGridView)tabPage2.Controls[0]).DataSource = zssb;
            }
            label4.Text = _tableInfo.TableRemark.Alias + "：" + _dataTable.Rows.Count + " 行" + (_license == null ? "(没有有效的注册证书：已正式申报的数据与批次删除不可用)" : "");
            ShowMessage(_dataTable.Rows.Count + " 行");
        }

        /// <summary>删除所选批次(要有效的注册证书)</summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            // Repeats the license check behind the disabled button.
            if (_license == null)
            {
                ShowMessage("没有有效的注册证书，不能删除申报数据");
                return;
            }
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            // Soft delete: every row of the selected month and batch gets delstatus '1'. No rows
            // are removed.
            sql.ExecuteNonQuery(new string[] { "update " + _tableInfo.TableName + " set delstatus = '1' where sbny = @sbny and pc = @pc" },
                new System.Data.Common.DbParameter[][] { new System.Data.Common.DbParameter[] { sql.Parameter("@sbny", comboBox2.Text), sql.Parameter("@pc", comboBox3.Text) } });
            // Re-runs the query, so the deleted batch disappears unless box 3 is checked.
            button1_Click(sender, e);
        }

        /// <summary>
        /// Combo-box entry that pairs a display name with a permission.
        /// </summary>
        private class PermItem
        {
            private string _displayName;

            private Sky.Tax.SysPermHelper.TaxPerm _perm;

            /// <summary>
            /// Get-only auto property, so it can be assigned only in a constructor.
            /// </summary>
            internal string DisplayName
            {
                get;
            }

            internal TaxPerm Perm
            {
                get;
            }

            internal string TableName
            {
                get;
            }

            internal PermItem(string displayName, TaxPerm perm, string tableName)
            {
                _displayName = displayName;
                _perm = perm;
                DisplayName = displayName;
                Perm = perm;
                TableName = tableName;
            }

            /// <summary>
            /// ComboBox shows an item through ToString, so the list displays DisplayName.
            /// </summary>
            public override string ToString()
            {
                return DisplayName;
            }

            /// <summary>
            /// Runs once per type, before first use.
            /// </summary>
            static PermItem()
            {
                ElberexCopyRight.Startup();
            }
        }

        /// <summary>
        /// Per-table query state: the database access, the column attributes, the SQL, and two data
        /// sets, each with its own database path.
        /// </summary>
        private class TableInfo
        {
            private IDatabaseAccess _dbAccess;

            private Sky.Tax.SysPermHelper.TablesRemark _tableRemark;

            private Sky.Tax.RunTime.ColAttributeCollection _colsAttribute;

            private string _strQuerySql;

            private DataTable _dtZSSB;

            private DataTable _dtPrint;

            private string _fullDbPathZSSB;

            private string _fullDbPathPrint;

            private string _tableName;

            private string _where;

            internal TablesRemark TableRemark
            {
                get;
                set;
            }

            internal ColAttributeCollection ColsAttribute
            {
                get;
                set;
            }

            /// <summary>
            /// Get-only, so the query text is fixed at construction.
            /// </summary>
            internal string StrQuerySql
            {
                get;
            }

            /// <summary>
            /// Get-only; the table reference cannot be swapped after construction, though its rows
            /// can still change.
            /// </summary>
            internal DataTable DtZSSB
            {
                get;
            }

            internal DataTable DtPrint
            {
                get;
            }

            internal string FullDbPathZSSB
            {
                get;
                set;
            }

            internal string FullDbPathPrint
            {
                get;
                set;
            }

            internal string TableName
            {
                get;
                set;
            }

            internal string Where
            {
                get;
                set;
            }

            internal IDatabaseAccess DbAccess
            {
                get { return _dbAccess; }
            }

            internal TableInfo(IDatabaseAccess dbAccess, TablesRemark tableRemark)
            {
                _dbAccess = dbAccess;
                _tableRemark = tableRemark;
                TableRemark = tableRemark;
                ColsAttribute = new ColAttributeCollection(tableRemark);
                TableName = tableRemark.Name;
                // Ends in "where " so callers append a condition, for example StrQuerySql + "1 =
                // 0".
                StrQuerySql = "select * from " + tableRemark.Name + " where ";
                FullDbPathZSSB = TaxRunning.Global.GetGlobalConnectionString();
            }

            /// <summary>
            /// Runs once per type, before first use.
            /// </summary>
            static TableInfo()
            {
                ElberexCopyRight.Startup();
            }
        }
    }
}
