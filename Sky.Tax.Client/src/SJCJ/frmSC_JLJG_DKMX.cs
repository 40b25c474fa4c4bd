/*
 * Declares a data-view form whose only own logic is a static constructor that runs the startup
 * call once.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_JLJG_DKMX : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        static frmSC_JLJG_DKMX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
