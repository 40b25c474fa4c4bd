using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJFK
{
    /// <summary>
    /// 移到新申报期
    /// </summary>
    public class frmXGM_MSHXSB_YD : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmXGM_MSHXSB_YD_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The override empties the base hook, so no extra work runs after the form loads.
        /// </summary>
        protected override void OnAfterLoadForm()
        {
        }
    }
}
