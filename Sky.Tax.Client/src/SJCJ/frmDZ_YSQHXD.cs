/*
 * Declares a FrmDataView form whose regions contain nothing but the components field and an empty
 * Load handler method, so the form runs entirely on FrmDataView's behaviour.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmDZ_YSQHXD : FrmDataView
    {
        #region 变量
        private System.ComponentModel.IContainer components;
        #endregion

        #region 填模块的读取显示

        #endregion


        #region 添加自定义事件
        private void frmDZ_YSQHXD_Load(object sender, EventArgs e)
        {

        }

        #endregion


        #region 税额计算

        #endregion

    }
}
