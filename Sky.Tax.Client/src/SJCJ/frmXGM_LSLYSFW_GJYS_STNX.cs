/*
 * Extends frmXGM_LSLYSFW_GJYS_MDTS and adds only a static constructor, so the startup call also
 * runs for this type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    public class frmXGM_LSLYSFW_GJYS_STNX : frmXGM_LSLYSFW_GJYS_MDTS
    {
        private System.ComponentModel.IContainer components;

        static frmXGM_LSLYSFW_GJYS_STNX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
