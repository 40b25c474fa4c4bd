/*
 * Subclass of frmImport whose only additions are a components field and a static
 * ElberexCopyRight.Startup call.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    public class frmImport_ckbnshsbbWm : frmImport
    {
        private System.ComponentModel.IContainer components = null;

        static frmImport_ckbnshsbbWm()
        {
            ElberexCopyRight.Startup();
        }
    }
}
