using System.Windows.Forms;

namespace Sky.Tax.Client.SJCL
{
    public class frmAllSBSJPrint : frmSBSJPrint
    {
        /// <summary>
        /// Inherits all printing behaviour; it only changes what the base hooks select.
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}
