using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_MX : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        //与数据库交互
        private Sky.Tax.Factory.SqlHelper SqlHelper;

        /// <summary>
        /// Table names and column lists for the three related tables this view works with.
        /// </summary>
        private string TableName_dzbq;
        private string TableName_dzqq;
        private string TableName_mx;

        private string Cols_dzbq;
        private string Cols_dzqq;
        private string Cols_mx;

        private void frmSC_TSSB_MX_Load(object sender, EventArgs e)
        {
        }
    }
}
