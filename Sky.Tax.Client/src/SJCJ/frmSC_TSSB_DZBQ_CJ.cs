/*
 * Extends frmSC_TSSB_DZBQ and inherits all of its behaviour. Its only addition is a static
 * constructor that runs the startup call once, before first use.
 */
using System.ComponentModel;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Tools;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_DZBQ_CJ : frmSC_TSSB_DZBQ
    {
        private System.ComponentModel.IContainer components;

        static frmSC_TSSB_DZBQ_CJ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
