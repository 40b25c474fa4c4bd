using System;
using System.ComponentModel;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 实体单证单表补录
    /// </summary>
    public class frmSC_TSSB_XTHH_TS : frmSC_TSSB_DZQQ
    {

        private System.ComponentModel.IContainer components = null;

        #region 征退税之间相互转换的操作开始
        /// <summary>
        /// 报关单号离开编辑框事件
        /// </summary>
        protected override void ctr_sc_tssb_dzqq__bgdh_Leave(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
