/*
 * Declares a data-view form whose only own code is a static constructor. The runtime runs that
 * constructor once per type, before first use, and it makes the startup call there.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Factory;
using Sky.Framework.Helper;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_LSLYSFW_FQ : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        static frmWM_LSLYSFW_FQ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
