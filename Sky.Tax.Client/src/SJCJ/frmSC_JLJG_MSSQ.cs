/*
 * Declares a FrmDataView form holding a SqlHelper for DataAccessUtils.ConnectionName, built by a
 * field initializer when the form is constructed, plus an empty Load handler method.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.UIControls;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_JLJG_MSSQ : FrmDataView
    {
        SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        private System.ComponentModel.IContainer components;

        private void frmSC_JLJG_MSSQ_Load(object sender, EventArgs e)
        {

        }
    }
}
