using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Sky.Framework.Helper;

using Env = Sky.Framework.ApplicationEnvironment;
using Sky.Tax.Extend.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using Sky.Framework.UI;

namespace Sky.Tax.Extend.Client.SJZL
{
    /// <summary>
    /// Laid out the same way as frm_SCMSCK, with sqlHelper and taxHelper and a date range kept as
    /// text.
    /// </summary>
    public class frm_SCLLJG : Sky.Framework.UI.MyForm
    {
        protected Sky.Framework.Helper.IDatabaseAccess sqlHelper;

        protected Sky.Framework.Helper.IDatabaseAccess taxHelper;

        /// <summary>
        /// Start of the range, kept as text from the masked input.
        /// </summary>
        private string _startDate;

        private string _endDate;

        private DataTable _headTable;

        private string _fileName;

        private DataTable _detailTable;

        /// <summary>
        /// Status text kept for reporting after the work finishes.
        /// </summary>
        private string _message;

        private IContainer components;
        private GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private Panel panel1;
        private Label label1;
        private Button button1;
        private MaskedTextBox maskedTextBox1;
        private MaskedTextBox maskedTextBox2;
        private Label label2;
        private Label label3;
        private Button button2;
        private CheckBox checkBox1;
        private SaveFileDialog saveFileDialog1;
        private Label label4;
        private ComboBox comboBox1;
        private ProgressBar progressBar1;
        private Button button3;
        private TextBox textBox1;
        private ToolTip toolTip1;
        private Label label5;


        /// <summary>
        /// Private; holds the detail rows used for display and export.
        /// </summary>
        private DataTable BodyData { get; set; }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_SCLLJG()
        {
            ElberexCopyRight.Startup();
        }
    }
}
