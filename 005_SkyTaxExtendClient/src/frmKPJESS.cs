using Sky.Framework.Helper;
using Sky.Tax.UIControls;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form for invoice amount checks, bounded by a start and end year-month.
    /// </summary>
    public class frmKPJESS : Sky.Framework.UI.MyForm
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRule;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnAdd;
        private Sky.Tax.UIControls.DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colid;
        private DataGridViewTextBoxColumn colhzrq;
        private DataGridViewTextBoxColumn colrule;
        private DataGridViewTextBoxColumn coltype;
        private DataGridViewTextBoxColumn colSpDm;
        private DataGridViewTextBoxColumn colSpMc;
        private DataGridViewTextBoxColumn colCjr;

        private Sky.Framework.Helper.IDatabaseAccess dataAccess;
        /// <summary>
        /// 起始年月
        /// </summary>
        private string strStartYearMonth;
        /// <summary>
        /// 截止年月
        /// </summary>
        private string strEndYearMonth;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so Startup
        /// always precedes form construction.
        /// </summary>
        static frmKPJESS()
        {
            ElberexCopyRight.Startup();
        }
    }
}
