/*
 * Extends frmSC_TSSB_DZBQ_CJ0_SQ and adds only a static constructor. That constructor runs the
 * startup call once for this type, separately from the base type's own static setup.
 */
using System.ComponentModel;

using Sky.Tax.Client.Tools;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_DZBQ_CJ0 : frmSC_TSSB_DZBQ_CJ0_SQ
    {
        private System.ComponentModel.IContainer components;

        static frmSC_TSSB_DZBQ_CJ0()
        {
            ElberexCopyRight.Startup();
        }
    }
}
