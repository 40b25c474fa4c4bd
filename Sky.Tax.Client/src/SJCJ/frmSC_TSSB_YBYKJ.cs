/*
 * Extends frmSC_TSSB_DZBQ and adds only a static constructor that runs the startup call once.
 */
using System.ComponentModel;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_YBYKJ : frmSC_TSSB_DZBQ
    {
        private System.ComponentModel.IContainer components;

        static frmSC_TSSB_YBYKJ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
