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
    /// <summary>
    /// 投资项目确认书查询
    /// </summary>
    public class frmDZ_WSTZ_XMQRS : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmDZ_WSTZ_XMQRS_Load(object sender, EventArgs e)
        {
        }
    }
}
