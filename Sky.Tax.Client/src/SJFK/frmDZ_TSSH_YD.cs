/*
 * Declares a FrmDataView form with an empty Load handler method and an OnAfterLoadForm override
 * that does not call base, so FrmDataView's own OnAfterLoadForm does not run for this form.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Sky.Framework;
using Sky.Tax.SBSJSH;

namespace Sky.Tax.Client.SJFK
{
    public class frmDZ_TSSH_YD : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmDZ_TSSH_YD_Load(object sender, EventArgs e)
        {
        }

        protected override void OnAfterLoadForm()
        {
        }
    }
}
