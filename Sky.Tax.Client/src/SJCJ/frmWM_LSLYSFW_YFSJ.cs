/*
 * Extends frmWM_JCGLSJLR, overriding ctr_wm_tssb_jh__spdm_Leave with an empty body so the base
 * handling of that leave event does not run.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_LSLYSFW_YFSJ : frmWM_JCGLSJLR
    {
        private System.ComponentModel.IContainer components;

        protected override void ctr_wm_tssb_jh__spdm_Leave(object sender, EventArgs e)
        {
        }
    }
}
