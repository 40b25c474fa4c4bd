/*
 * Extends frmWM_JCGLSJLR with a SqlHelper for DataAccessUtils.ConnectionName and an empty
 * OnBeforeShowValidateResult_CK override that does not call base, so the base version of that hook
 * does not run.
 */
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_JCGLSJLR_JSBTS : frmWM_JCGLSJLR
    {
        private System.ComponentModel.IContainer components;
        SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        protected override void OnBeforeShowValidateResult_CK(AfterDataValidateEventArgs e)
        {
        }
    }
}
