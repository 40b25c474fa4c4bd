using Sky.Tax.Extend.Model;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form for goods-code rules, with add, save and delete toolbar actions over a grid.
    /// </summary>
    public class frmSPGZPZ : Sky.Framework.UI.MyModelForm
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Sky.Tax.UIControls.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        #region 变量
        /// <summary>
        /// Protected so derived forms can share the same database access object.
        /// </summary>
        protected Sky.Framework.Helper.IDatabaseAccess sqlHelper;
        private Sky.Tax.Extend.Model.HGSPDM _hgModel;
        private DataTable dtBm;
        #endregion
        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static frmSPGZPZ()
        {
            ElberexCopyRight.Startup();
        }

    }

}
