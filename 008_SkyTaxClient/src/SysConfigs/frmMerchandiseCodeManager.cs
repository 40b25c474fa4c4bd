using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmMerchandiseCodeManager : FrmDataView
    {
        private SqlHelper SqlHelper;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_Setup;
        private ToolStripButton toolStripButton_Repeal;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_Replace;
        private ToolStripComboBox toolStripComboBox_Range;
        private ToolStripLabel toolStripLabel1;

        private DataTable filterTable;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Auto-property with its own storage, so it is separate from the filterTable field above.
        /// </summary>
        public DataTable FilterTable
        {
            set;
            get;
        }

    }
}
