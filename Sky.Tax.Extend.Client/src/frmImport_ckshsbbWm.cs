/*
 * Thin frmImport subclass: a components field plus a static constructor calling
 * ElberexCopyRight.Startup.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    public class frmImport_ckshsbbWm : frmImport
    {
        private System.ComponentModel.IContainer components = null;

        static frmImport_ckshsbbWm()
        {
            ElberexCopyRight.Startup();
        }
    }
}
