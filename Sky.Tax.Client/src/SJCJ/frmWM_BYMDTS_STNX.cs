/*
 * Specialises frmWM_BYMDTS_SBMX by overriding ComputeRMB with an empty body that does not call
 * base, so the base computation does not run for this form.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_BYMDTS_STNX : frmWM_BYMDTS_SBMX
    {
        private System.ComponentModel.IContainer components;

        protected override void ComputeRMB(object sender, EventArgs e)
        {
        }
    }
}
