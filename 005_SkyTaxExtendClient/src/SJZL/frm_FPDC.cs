using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Extend;
using Sky.Tax.Extend.ComControls;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.Extend.SBSJSH;
using Sky.Tax.ImportHandler;
using Sky.Tax.RunTime;

namespace Sky.Tax.Extend.Client.SJZL
{
	/// <summary>
	/// Invoice export form. It keeps two database handles, a protected one for derived forms and a
	/// private one for the tax database.
	/// </summary>
	public class frm_FPDC : MyForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAddTaxFile;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox dpID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnImport;
		/// <summary>
		/// Begin and end masked boxes bound the range. The second pair does the same for invoice
		/// codes.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox txtBegin;
		private System.Windows.Forms.MaskedTextBox txtEnd;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnExit; 
		private System.Windows.Forms.CheckBox chkAutoFix;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.MaskedTextBox txtFpdmEnd;
		private System.Windows.Forms.MaskedTextBox txtFpdmBegin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Readonly, so these can be set only here or in a constructor.
        /// </summary>
        private readonly string sqlText1;
        private readonly string sqlText2;
        private readonly string sqlText3;
        private readonly string sqlText4;
        private readonly string sqlText5;
        private readonly string sqlText6;
        protected IDatabaseAccess sqlHelper;
        private IDatabaseAccess m_TaxDbAccess;
        /// <summary>
        /// m_DbFile and m_TableName describe the source. m_ImportTable is held separately from
        /// m_TableName.
        /// </summary>
        private string m_DbFile;
        private string m_TableName;
        private DataImporter dataImporter;
        private Sky.Tax.SysPermHelper.TablesRemark tablesRemark;
        private Sky.Tax.ImportHandler.Config importConfig;
        private ColAttributeCollection colAttributes;
        private string m_ImportTable;

        /// <summary>
        /// Empty by default. Derived forms may override it, and the base adds no work.
        /// </summary>
        protected virtual void OnBeforeImportData()
        {
        }
    }
}
