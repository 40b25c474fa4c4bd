/*
 * Declares a FrmDataView form holding a private SqlHelper, named like its type and built for
 * DataAccessUtils.ConnectionName by a field initializer when the form is constructed, plus an
 * empty Load handler method.
 */
using System;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// ■T101 保关单信息
    /// </summary>
    public class frmXX_BGD : FrmDataView
    {
        //快速查询用到的SqlHelper
        private SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        private System.ComponentModel.IContainer components;

        private void frmXX_BGD_Load(object sender, EventArgs e)
        {
        }
    }
}
