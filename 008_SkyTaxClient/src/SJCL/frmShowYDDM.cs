using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Client.SJCL
{
    public partial class frmShowYDDM : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_No;

        /// <summary>
        /// Runs once per type, before the constructor below.
        /// </summary>
        static frmShowYDDM()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// Builds only the designer controls. Any data must be supplied by the caller.
        /// </summary>
        public frmShowYDDM()
        {
            InitializeComponent();
        }
    }
}
