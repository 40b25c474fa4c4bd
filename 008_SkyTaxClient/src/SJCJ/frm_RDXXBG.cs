using Sky.Framework.Objects;
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Tax.Model;
using Sky.Framework.Models;
using Sky.Tax.Client.Resource;
using Sky.Tax.Client.Config;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime;
using System.ComponentModel;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Srv.RDXXBG;

namespace Sky.Tax.Client.SJCJ
{
    //热点行业企业定期信息报告表
    public class frm_RDXXBG : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts null and must be assigned before any data access.
        /// </summary>
        private IDatabaseAccess helper = null;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frm_RDXXBG()
        {
            ElberexCopyRight.Startup();
        }
    }
}
