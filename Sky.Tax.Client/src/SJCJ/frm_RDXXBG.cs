/*
 * Declares a data-view form that holds a private database-access field and runs the startup call
 * once in a static constructor.
 */
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Tax.Model;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using System.ComponentModel;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client.SJCJ
{
    //热点行业企业定期信息报告表
    public class frm_RDXXBG : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set explicitly to null, so it stays unusable until some code assigns an IDatabaseAccess
        /// implementation.
        /// </summary>
        private IDatabaseAccess helper = null;

        static frm_RDXXBG()
        {
            ElberexCopyRight.Startup();
        }
    }
}
