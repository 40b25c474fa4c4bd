using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Framework.Helper;

using Env = Sky.Framework.ApplicationEnvironment;

using Sky.Tax.Extend.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using Sky.Tax.Extend.RunTime;
using Sky.Framework.UI;
using Sky.Catch.Model;
using Sky.Catch.Factory;
using Sky.Framework.Data.Extensions;

using Sky.Tax.Extend.RunTime.RenewalSalesDetail;
using Sky.Framework.Utilities;
using Sky.Framework;
using Sky.Framework.Utilities.EncDec;
using Sky.Framework.Data;

namespace Sky.Tax.Extend.Client.SJZL
{
    /// <summary>
    /// Invoice form built on separate head and body tables, with a progress window for longer runs.
    /// </summary>
    public class frm_FPSCBQ : Sky.Framework.UI.MyForm
    {
        protected Sky.Framework.Helper.IDatabaseAccess sqlHelper;

        private string _startDate;

        private string _endDate;

        /// <summary>
        /// Progress window for the running operation.
        /// </summary>
        private frmProgress _progress;

        private DataTable _resultTable;

        /// <summary>
        /// Path chosen in the save dialog for the output file.
        /// </summary>
        private string _fileName;

        private IContainer components;
        private GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dataGridView2;
        private Panel panel1;
        private CheckBox checkBox1;
        private Button button1;
        private Label label1;
        private Button button2;
        private MaskedTextBox maskedTextBox1;
        private MaskedTextBox maskedTextBox2;
        private Label label2;
        private Label label3;
        private Button button3;
        private CheckBox checkBox2;
        private SaveFileDialog saveFileDialog1;
        private ProgressBar progressBar1;

        private DataTable HeadData { get; set; }

        private DataTable BodyData { get; set; }

        /// <summary>
        /// The dialog's OK is not cancelled here, so any path the user picks is accepted.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_FPSCBQ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
