using System.Windows.Forms;

using Sky.Tax.UIControls;
using System.Collections.Generic;
using Sky.Tax.RunTime;
using Sky.Framework.UI;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Factory;
using Sky.Tax.SysPermHelper;
using System.Data;
using Env = Sky.Framework.ApplicationEnvironment;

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
