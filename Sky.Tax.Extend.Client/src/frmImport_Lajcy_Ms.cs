/*
 * Import form that declares nothing beyond a components field and a static constructor calling
 * ElberexCopyRight.Startup; the rest of its behaviour comes from frmImport.
 */
using Sky.Framework;
using Sky.Framework.Helper;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;

namespace Sky.Tax.Extend.Client
{
    public class frmImport_Lajcy_Ms : frmImport
    {
        private System.ComponentModel.IContainer components = null;

        static frmImport_Lajcy_Ms()
        {
            ElberexCopyRight.Startup();
        }
    }
}
