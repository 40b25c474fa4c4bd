/*
 * Specialises frmSC_BYMDTS_SBMX by overriding ComputeRMB and ComputeUSD with empty bodies that do
 * not call base, so the base versions of both computations do not run for this form.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_BYMDTS_STNX : frmSC_BYMDTS_SBMX
    {
        private System.ComponentModel.IContainer components;

        protected override void ComputeRMB(object sender, EventArgs e)
        {
        }

        protected override void ComputeUSD()
        {
        }
    }
}
