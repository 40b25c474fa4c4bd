using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_DZ_DLCKHWZM : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmWM_DZ_DLCKHWZM_Load(object sender, EventArgs e)
        {

        }
    }
}
