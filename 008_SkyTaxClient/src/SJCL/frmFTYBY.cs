using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Client.SJCL
{
    public class frmFTYBY : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_ybyje;
        /// <summary>
        /// Public so the caller can read the amount after the dialog closes. It stays 0.00 if
        /// nothing is entered.
        /// </summary>
        public double ybyje = 0.00;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmFTYBY()
        {
            ElberexCopyRight.Startup();
        }
    }
}
