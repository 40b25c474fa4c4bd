using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Data view form. Its Load handler is named with an "LR" suffix; nothing wires it to the
    /// form's Load event.
    /// </summary>
    public class frmQYJYQK_SDCKTSK : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmQYJYQK_SDCKTSKLR_Load(object sender, EventArgs e)
        {
        }
    }
}
