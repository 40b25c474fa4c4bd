/*
 * Derives from frmLAJ_CYYYSB and inherits its protected sqlHelper field. Its own static
 * constructor repeats the startup call, so that call runs for this type as well as for the base
 * type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client.SJCJ
{
    //长江黄河经济带发展专项中央财政奖补资金申报表(外贸)
    public class frmLAJ_CYYYSB_WMTS : frmLAJ_CYYYSB
    {
        private System.ComponentModel.IContainer components;

        static frmLAJ_CYYYSB_WMTS()
        {
            ElberexCopyRight.Startup();
        }
    }
}
