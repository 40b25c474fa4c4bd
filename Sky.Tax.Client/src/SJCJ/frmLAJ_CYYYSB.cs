/*
 * Declares a data-view form that holds a protected SqlHelper field and runs the startup call once
 * in its static constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Factory;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client.SJCJ
{
    //长江黄河经济带发展专项中央财政奖补资金申报表
    public class frmLAJ_CYYYSB : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected, so frmLAJ_CYYYSB_WMTS shares it through inheritance; it starts null.
        /// </summary>
        protected SqlHelper sqlHelper;

        static frmLAJ_CYYYSB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
