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
    /// 投诉受理
    /// </summary>
    public class frmSC_TSSH_YD : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmSC_TSSH_YD_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The override empties the base hook, so nothing runs after load.
        /// </summary>
        protected override void OnAfterLoadForm()
        {
        }
    }
}
