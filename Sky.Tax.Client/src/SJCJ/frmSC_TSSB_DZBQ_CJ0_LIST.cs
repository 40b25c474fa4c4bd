/*
 * Extends frmSC_TSSB_DZBQ and adds only a static constructor. That constructor runs the startup
 * call once for this type, separately from whatever static setup the base type has.
 */
using System.ComponentModel;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Tools;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_DZBQ_CJ0_LIST : frmSC_TSSB_DZBQ
    {
        private System.ComponentModel.IContainer components;

        static frmSC_TSSB_DZBQ_CJ0_LIST()
        {
            ElberexCopyRight.Startup();
        }
    }
}
