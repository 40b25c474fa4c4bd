/*
 * Extends frmSC_TSSB_DZBQ, inheriting its behaviour unchanged. The only code it adds is a static
 * constructor that runs the startup call once, before the type is first used.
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
    // 卷烟消费税申报表
    public class frmSC_TSSB_XTHH_MS : frmSC_TSSB_DZBQ
    {
        private System.ComponentModel.IContainer components;

        static frmSC_TSSB_XTHH_MS()
        {
            ElberexCopyRight.Startup();
        }
    }
}
