/*
 * Declares a FrmDataView form that gives subclasses a protected SqlHelper for
 * DataAccessUtils.ConnectionName and overrides OnAfterLoadForm without calling base, so the base
 * implementation of that method does not run.
 */
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SBSJSH;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_JLJG_SCDJ : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        protected SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        protected override void OnAfterLoadForm()
        {
        }
    }
}
