using Sky.Framework.UI;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Print settings form. The kh and yh groups each pair a Cpdm box with a print name, and the
    /// xjs group pairs a Cpdm box with an Ms box.
    /// </summary>
    public class frmDYConfig : MyModelForm
    {
        private System.ComponentModel.IContainer components;
        private Label label5;
        private Button btnOk;
        private Panel panel1;
        private Button btnCancel;
        private Label label1;
        private GroupBox groupBox1;
        private TextBox txtCpdm_kh;
        private Label label2;
        private TextBox txtCpdm_yh;
        private Label label3;
        private TextBox txtPrintName_yh;
        private Label label4;
        private TextBox txtPrintName_kh;
        private GroupBox groupBox2;
        private Label label7;
        private TextBox txtCpdm_xjs;
        private Label label6;
        private TextBox txtMs_xjs;
        private GroupBox groupBox3;

        /// <summary>
        /// Closing does nothing extra, so closing the form runs no checks here.
        /// </summary>
        private void frmDYConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }
    }
}
