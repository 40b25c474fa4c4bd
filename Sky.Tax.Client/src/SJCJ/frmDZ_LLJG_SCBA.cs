/*
 * Declares a data-view form with no own logic apart from a static constructor that runs the
 * startup call once.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    public class frmDZ_LLJG_SCBA : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        static frmDZ_LLJG_SCBA()
        {
            ElberexCopyRight.Startup();
        }
    }
}
