using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Computes a due date from a start date and a day interval.
    /// </summary>
    public class frmComputeDuetime : Sky.Framework.UI.MyModelForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panOper;
        private System.Windows.Forms.Button btncalculate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Interval in days, entered as free text.
        /// </summary>
        private System.Windows.Forms.TextBox txtIntervalday;
        private System.Windows.Forms.DateTimePicker dtpBegindate;

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static frmComputeDuetime()
        {
            ElberexCopyRight.Startup();
        }

    }
}
