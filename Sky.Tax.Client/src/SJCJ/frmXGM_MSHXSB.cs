/*
 * Declares a FrmDataView form with a private SqlHelper, named like its type and created for
 * DataAccessUtils.ConnectionName when the form is constructed, plus an empty Load handler method.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Framework;
using Sky.Tax.SBSJSH;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 核销申报
    /// </summary>
    public class frmXGM_MSHXSB : FrmDataView
    {
        private System.ComponentModel.IContainer components;
        private SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);

        private void frmXGM_MSHXSB_Load(object sender, EventArgs e)
        {
        }
    }
}
