/*
 * Extends frmSC_LSLYSFW_YSSJ_SKMX, overriding OnBeforeShowValidateResult with an empty body so the
 * base version of that hook does not run.
 */
using System.Windows.Forms;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_LSLYSFW_SKMX : frmSC_LSLYSFW_YSSJ_SKMX
    {
        private System.ComponentModel.IContainer components;

        protected override void OnBeforeShowValidateResult(AfterDataValidateEventArgs e)
        {
        }
    }
}
