/*
 * Declares a FrmDataView form whose only method is an empty Load handler, leaving all of its
 * behaviour to FrmDataView.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.Client;
namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_DZ_DLJKHWZM : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmWM_DZ_DLJKHWZM_Load(object sender, EventArgs e)
        {

        }
    }
}
