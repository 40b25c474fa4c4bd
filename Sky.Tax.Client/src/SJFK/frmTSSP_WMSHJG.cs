/*
 * Data view form whose Load handler and OnAfterLoadForm override are both empty, so it behaves as
 * the plain FrmDataView.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SBSJSH;
using Sky.Tax.SJSBHandler;

namespace Sky.Tax.Client.SJFK
{
    public class frmTSSP_WMSHJG : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmTSSP_WMSHJG_Load(object sender, EventArgs e)
        {
        }

        protected override void OnAfterLoadForm()
        {
        }
    }
}
