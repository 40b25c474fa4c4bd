using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    public class frmWM_DZ_JHFPD : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmWM_DZ_JHFPD_Load(object sender, EventArgs e)
        {

        }
    }
}
