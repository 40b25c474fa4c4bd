using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    public class frmXX_CKSHHXD : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The override empties the post-load hook.
        /// </summary>
        protected override void OnAfterLoadForm()
        {
        }
    }
}
