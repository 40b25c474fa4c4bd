/*
 * Declares a data-view form that holds a protected SqlHelper field and runs the startup call once
 * in its static constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
namespace Sky.Tax.Client.SJCJ
{
    //商品代码调整申报表
    public class frmDZ_SPDMTZ_SBB : FrmDataView
    {
        /// <summary>
        /// The field is protected so subclasses can reach it, and it starts null because nothing
        /// here assigns it.
        /// </summary>
        protected SqlHelper SqlHelper;
        private System.ComponentModel.IContainer components;

        static frmDZ_SPDMTZ_SBB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
