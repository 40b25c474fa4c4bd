/*
 * Declares a FrmDataView form whose only method is an empty Load handler, so what it displays and
 * does comes from the base class.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmDZ_BAHT_TSSB : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmDZ_BAHT_TSSB_Load(object sender, EventArgs e)
        {
        }
    }
}
