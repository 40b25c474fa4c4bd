/*
 * Declares a FrmDataView form with three EventHandler-shaped methods, a Load handler plus
 * TY_Disabled_Set and GH_Disabled_Set, each with an empty body, so the form's behaviour comes from
 * FrmDataView.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_DZ_CKZNXZM : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmWM_DZ_CKZNXZM_Load(object sender, EventArgs e)
        {
        }

        private void TY_Disabled_Set(object sender, EventArgs e)
        {

        }

        private void GH_Disabled_Set(object sender, EventArgs e)
        {

        }
    }
}
