/*
 * Declares a data-view form, used as the base of frmXGM_LSLYSFW_GJYS_STNX, that runs the startup
 * call once in a static constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    public class frmXGM_LSLYSFW_GJYS_MDTS : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        static frmXGM_LSLYSFW_GJYS_MDTS()
        {
            ElberexCopyRight.Startup();
        }
    }
}
