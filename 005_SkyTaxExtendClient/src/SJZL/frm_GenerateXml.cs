using System;
using System.Data;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Extend.Factory;
using Sky.Framework.Helper;
using Sky.Framework.Helper.Extensions;
using Env = Sky.Framework.ApplicationEnvironment;

using System.Threading;
using Sky.Tax.UIControls;

namespace Sky.Tax.Extend.Client.SJZL
{
    /// <summary>
    /// Generates filing XML for a date range on a background thread, showing progress as it goes.
    /// </summary>
    public class frm_GenerateXml : Sky.Framework.UI.MyForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label1;
        private CheckBox checkBox1;
        private Button button1;
        private GroupBox groupBox1;
        private Button button2;
        private MaskedTextBox maskedTextBox1;
        private MaskedTextBox maskedTextBox2;
        private Label label2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private SaveFileDialog saveFileDialog1;
        private Button button3;
        private Sky.Framework.Helper.IDatabaseAccess _sqlHelper;
        private Thread _workThread;
        private frmProgress _progress;
        private string _startDate;
        private string _endDate;
        /// <summary>
        /// Readonly, so the output folder is fixed when the form is created.
        /// </summary>
        private readonly string _outputFolder;
        /// <summary>
        /// Cancellation request read by the worker thread; it stops at its next check.
        /// </summary>
        private bool _isCancelled;
        /// <summary>
        /// Total and done counts give the progress fraction. Guard against a total of zero before
        /// dividing.
        /// </summary>
        private int _totalCount;
        private int _doneCount;

        public DataTable HeadData { get; set; }

        private void QueryData(string where)
        {
        }

        private void frm_GenerateXml_Load(object sender, EventArgs e)
        {
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frm_GenerateXml()
        {
            ElberexCopyRight.Startup();
        }
    }
}
