using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.DataRestore;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form that lists packages with name, date, size and path, and restores the chosen file.
    /// </summary>
    public class frmPackageRestore : Sky.Framework.UI.MyForm
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;
        private Button btnSelectFile;
        private Button btnRestore;
        private Button btnClose;
        private Label label1;
        private GroupBox groupBox2;
        private Button btnRefresh;
        private Sky.Framework.UI.MyListView lvPackages;
        private Label label2;
        private ColumnHeader colName;
        private ColumnHeader colDate;
        private ColumnHeader colSize;
        private ColumnHeader colPath;
        private TextBox txtFileName;

        private IDatabaseAccess sqlHelper;
        private Restore restore;
        private OpenFileDialog openFileDialog1;
        private string strFileName;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static frmPackageRestore()
        {
            ElberexCopyRight.Startup();
        }
    }
}
