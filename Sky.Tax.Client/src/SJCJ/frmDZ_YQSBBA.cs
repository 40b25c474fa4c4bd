/*
 * Declares a FrmDataView form that adds only an empty Load handler method, so its behaviour comes
 * from FrmDataView.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 延期申报备案
    /// </summary>
    public class frmDZ_YQSBBA : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmDZ_YQSBBA_Load(object sender, EventArgs e)
        {

        }
    }
}
