using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.SysPermHelper;
using Sky.Tax.PackageZIP;
using Sky.Tax.Factory;
using Sky.Tax.Tools.CreateBB.generateSJBB;
using Sky.Tax.Client.Resource;
using Sky.Tax.Client.Config;
using Sky.Tax.Tools.CreateSJ.generateXML;
using Sky.Framework.Objects;
using Sky.Tax.RunTime.HtmlUI;

namespace Sky.Tax.Client.SJCJ
{
    //长江黄河经济带发展专项中央财政奖补资金申报表
    public class frmLAJ_CYYYSB : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected so that the foreign trade subclass shares the same helper.
        /// </summary>
        protected SqlHelper lr;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmLAJ_CYYYSB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
