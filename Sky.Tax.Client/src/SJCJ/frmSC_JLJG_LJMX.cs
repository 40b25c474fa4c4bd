/*
 * Data view form whose Load handler and calculation region are both empty, so all of its behaviour
 * comes from FrmDataView.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Data view form that adds a Load handler only.
    /// </summary>
    public class frmSC_JLJG_LJMX : FrmDataView
    {
        #region 变量
        private System.ComponentModel.IContainer components;
        #endregion

        #region 填模块的读取显示

        #endregion


        #region 添加自定义事件
        private void frmSC_JLJG_LJMX_Load(object sender, EventArgs e)
        {
        }

        #endregion


        #region 税额计算

        #endregion
    }
}
