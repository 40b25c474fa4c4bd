/*
 * Declares a data-view form that builds its own SqlHelper from the Constant connection settings
 * and runs the startup call once in a static constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCJ
{
    //出口查验及国内购进抵扣情况表
    public class frmSC_JLJG_CKBGDTZ : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        //SqlHelper
        protected SqlHelper SqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);

        static frmSC_JLJG_CKBGDTZ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
