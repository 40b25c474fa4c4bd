/*
 * Declares a FrmDataView form with an empty Load handler method and an OnAfterLoadForm override
 * that does not call base, so the base implementation does not run.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJFK
{
    public class frmXGM_MSSB_YD : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmXGM_MSSB_YD_Load(object sender, EventArgs e)
        {
        }

        protected override void OnAfterLoadForm()
        {
        }
    }
}
