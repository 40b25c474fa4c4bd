using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Data view form; the Load handler does nothing, so the form shows whatever the base view
    /// loads.
    /// </summary>
    public class frmWM_DZ_CKJYMSHX : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmWM_DZ_CKJYMSHX_Load(object sender, EventArgs e)
        {

        }
    }
}
