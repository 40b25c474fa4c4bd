/*
 * Extends frmSC_LSLYSFW_YFSJ_MDTS and adds only a static constructor that runs the startup call
 * once for this type.
 */
using System.ComponentModel;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_LSLYSFW_YFSJ_MSMX : frmSC_LSLYSFW_YFSJ_MDTS
    {
        private System.ComponentModel.IContainer components;

        static frmSC_LSLYSFW_YFSJ_MSMX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
