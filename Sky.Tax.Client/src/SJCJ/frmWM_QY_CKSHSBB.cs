/*
 * Declares a FrmDataView form holding a private sqlHelper for DataAccessUtils.ConnectionName,
 * created when the form is constructed, and an EventHandler-shaped bgdh_Leave method whose body is
 * empty.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SBSJSH;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 出口货物退(免)税申报表（一）
    /// </summary>
    public class frmWM_QY_CKSHSBB : FrmDataView
    {

        private SqlHelper sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        private System.ComponentModel.IContainer components;

        private void bgdh_Leave(object sender, EventArgs e)
        {

        }
    }
}
