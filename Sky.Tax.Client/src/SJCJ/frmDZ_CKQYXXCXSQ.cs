/*
 * Declares a data-view form whose only own logic is a static constructor that runs the startup
 * call once per type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    public class frmDZ_CKQYXXCXSQ : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        static frmDZ_CKQYXXCXSQ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
