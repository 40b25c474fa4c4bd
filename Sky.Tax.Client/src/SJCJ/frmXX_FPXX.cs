using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 发票信息
    /// </summary>
    public class frmXX_FPXX : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip skyToolStrip_FPXX;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZF;
        private System.Windows.Forms.ToolStripButton toolStripButton_HC;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Print;

        private Sky.Tax.Factory.SqlHelper SqlHelper;

        /// <summary>
        /// Column name used to key rows of primaryTable.
        /// </summary>
        private readonly string primaryColName = "kpddm";
        private DataTable primaryTable;
        private DataTable secondTable;


        /// <summary>
        /// The print handler does nothing, so the print button has no effect.
        /// </summary>
        private void toolStripButton_Print_Click(object sender, EventArgs e)
        {

        }
        protected override void OnAfterLoadForm()
        {
        }
    }
}
