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
    /// <summary>
    /// 免抵库申报明细
    /// </summary>
    public class frmSC_MDSB_MX : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmSC_MDSB_MX_Load(object sender, EventArgs e)
        {
        }
    }
}
