/*
 * Declares a FrmDataView form with an empty Load handler method and an OnAfterLoadForm override
 * that does not call base, so the base implementation of OnAfterLoadForm does not run.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 进料加工申报
    /// </summary>
    public class frmWM_DZ_JLJGSCDJ : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmWM_DZ_JLJGSCDJ_Load(object sender, EventArgs e)
        {

        }

        protected override void OnAfterLoadForm()
        {
        }
    }
}
