/*
 * Declares a FrmDataView form whose event and display regions are empty and whose Load handler
 * method does nothing, leaving all behaviour to FrmDataView.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
namespace Sky.Tax.Client.SJCJ
{
    public class frmDZ_QYFQMSQ_SBMX : FrmDataView
    {
        #region 变量
        private System.ComponentModel.IContainer components;
        #endregion

        #region 事件

        #endregion

        #region 填模块的读取显示

        #endregion
        private void frmDZ_QYFQMSQ_SBMX_Load(object sender, EventArgs e)
        {

        }
    }
}
