using System;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.Client;
namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Data view form. Its Load handler is named after the form frmWM_DZ_CKJYMSHX; nothing wires
    /// it to this form's Load event.
    /// </summary>
    public class frmWM_DZ_CKJY_YMS : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmWM_DZ_CKJYMSHX_Load(object sender, EventArgs e)
        {
        }
    }
}
