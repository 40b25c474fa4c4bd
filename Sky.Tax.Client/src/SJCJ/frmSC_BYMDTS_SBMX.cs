using System;
using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.Model;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 不予免抵退税申报_申报明细
    /// 不用
    /// </summary>
    public class frmSC_BYMDTS_SBMX : FrmDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void frmSC_BYMDTS_SBMX_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 人民币金额的计算,子窗体按其表的金额列改写
        /// </summary>
        protected virtual void ComputeRMB(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 美元金额的计算,子窗体按其表的金额列改写
        /// </summary>
        protected virtual void ComputeUSD()
        {
        }

        /// <summary>
        /// 保存时各金额已录完,在取各输入值之前:先算美元,再算人民币
        /// </summary>
        protected override void OnBeforeAppendColValue(DataRowEventArgs e)
        {
            ComputeUSD();
            ComputeRMB(this, e);
        }
    }

    /// <summary>
    /// 不予免抵退税申报_申报明细
    /// </summary>
    public class frmSC_BYMDTS_LLJG : frmSC_BYMDTS_SBMX
    {
        private System.ComponentModel.IContainer components = null;

        #region 等式更改,尽可能的去除不需要的内容
        /// <summary>
        /// The overrides empty the RMB and USD calculations, so this form computes neither.
        /// </summary>
        protected override void ComputeRMB(object sender, EventArgs e)
        {
        }

        protected override void ComputeUSD()
        {
        }
        #endregion
    }
}
