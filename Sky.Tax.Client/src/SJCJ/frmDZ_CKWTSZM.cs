using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 未收退税证明
    /// </summary>
    public class frmDZ_CKWTSZM : FrmDataView
    {
        //数据库请求对象
        protected Sky.Tax.Factory.SqlHelper SqlHelper;

        private System.ComponentModel.IContainer components = null;

        private void frmDZ_CKWTSZM_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 选择数据改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDZ_CKWTSZM_SelectedValueChanged(object sender, EventArgs e)
        {
        }
    }
}
