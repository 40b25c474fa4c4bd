using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 零鲁征退税匹配结果
    /// </summary>
    public class frmDZ_LLJG_MSHX : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;
        private Sky.Tax.Factory.SqlHelper SqlHelper;

        private void frmDZ_LLJG_MSHX_Load(object sender, EventArgs e)
        {
        }
    }
}
