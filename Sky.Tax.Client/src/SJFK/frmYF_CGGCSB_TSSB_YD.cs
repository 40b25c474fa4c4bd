/*
 * Declares a FrmDataView form whose only method overrides OnAfterLoadForm with an empty body that
 * does not call base, so the base implementation does not run.
 */
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.Merchandise;
using Sky.Tax.SBSJSH;

namespace Sky.Tax.Client.SJFK
{
    public class frmYF_CGGCSB_TSSB_YD : FrmDataView
    {
        #region 变量
        private System.ComponentModel.IContainer components;
        #endregion

        protected override void OnAfterLoadForm()
        {
        }
    }
}
