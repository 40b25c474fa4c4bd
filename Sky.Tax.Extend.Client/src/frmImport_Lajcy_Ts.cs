/*
 * Import form subclass with no members of its own besides components; it calls
 * ElberexCopyRight.Startup statically.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    public class frmImport_Lajcy_Ts : frmImport
    {
        private System.ComponentModel.IContainer components = null;

        static frmImport_Lajcy_Ts()
        {
            ElberexCopyRight.Startup();
        }
    }
}
