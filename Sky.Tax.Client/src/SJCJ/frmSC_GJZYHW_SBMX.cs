/*
 * Declares a data-view form whose only own code is a static constructor. The runtime runs that
 * constructor once, before the type is first used, and it makes the startup call there.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Sky.Framework.Helper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Declaration detail form.
    /// </summary>
    public class frmSC_GJZYHW_SBMX : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        static frmSC_GJZYHW_SBMX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
