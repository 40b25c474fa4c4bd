using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Data view form. Its Load handler keeps the older "LR" name; nothing wires it to the form's
    /// Load event.
    /// </summary>
    public class frmQYJYQK_CKHWBADZ : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmQYJYQK_CKHWBADZLR_Load(object sender, EventArgs e)
        {
        }
    }
}
