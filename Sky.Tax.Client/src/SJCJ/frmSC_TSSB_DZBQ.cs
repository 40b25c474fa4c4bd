using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 实体单证单表补录
    /// </summary>
    public class frmSC_TSSB_DZBQ : FrmDataView
    {
        #region
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 快速补录
        /// </summary>
        protected System.Windows.Forms.ToolStripButton toolStripButton_QQBQ;
        /// <summary>
        /// 本对象的公共类
        /// </summary>
        protected Sky.Tax.Factory.SqlHelper SqlHelper;
        #endregion

        private void frmSC_TSSB_DZBQ_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 报关单号离开编辑框后的处理
        /// </summary>
        protected virtual void OnBgdhLeave(string bgdh)
        {
        }
    }
}
