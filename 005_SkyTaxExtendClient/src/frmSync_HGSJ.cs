using Sky.Catch.Factory;
using Sky.Framework.Helper;
using Sky.Tax.ExtFactory;
using Sky.Tax.UIControls;
using System.Windows.Forms;
using Sky.Framework.UI;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Customs declaration sync form. Export and import declarations each have their own handle.
	/// </summary>
	public class frmSync_HGSJ : Sky.Framework.UI.MyForm {
		protected IDatabaseAccess sqlHelper;
        private ExportDeclaration factCkbgd;
        private ImportDeclaration factJkbgd;
        /// <summary>
        /// Any work on this thread must reach the controls through Invoke, because Windows Forms
        /// controls belong to the UI thread.
        /// </summary>
        private System.Threading.Thread thread;
        private frmProgress progressForm;
        /// <summary>
        /// The customer queries are readonly, so they are fixed once the form is built.
        /// </summary>
        private readonly string sqlGetKhxx;
        private readonly string sqlGetBsellEn;
        private readonly string sqlCheckKhExists;
        private readonly string sqlInsertKh;
        private readonly string sqlReplaceKhCs;
        private bool IsDocking;
        private string _JKBGD_ts;
        private string postUrl;
        private string webServerPath;
		/// <summary>
		/// IsSetting and IsRunning are separate flags; m_Count is a separate counter.
		/// </summary>
		private bool IsSetting;
		private bool IsRunning;
		private int m_Count;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MaskedTextBox txtBegin;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.MaskedTextBox txtEnd;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label5;
		private Sky.Tax.UIControls.DataGridView dataGridView1;
		/// <summary>
		/// Select-all toggle for the result grid.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAll;
	}
}
