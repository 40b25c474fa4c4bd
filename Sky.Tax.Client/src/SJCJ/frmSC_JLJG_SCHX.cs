/*
 * Declares a FrmDataView form with a private SqlHelper, created for DataAccessUtils.ConnectionName
 * when the form is constructed, and a Load handler method whose body is empty.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_JLJG_SCHX : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        private SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        private void frmSC_JLJG_SCHX_Load(object sender, EventArgs e)
        {
            
        }
    }
}
