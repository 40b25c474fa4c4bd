/*
 * Collection form that adds a commodity-code picker for purchase details. When focus leaves the
 * picker, it stores the picker's object in _c_spdm, a field inherited from the base class. It also
 * passes PhileCtrlCK's row-validated event to an empty virtual hook, so subclasses can act on it.
 */
using System;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.Merchandise;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 基础管理数据录入:出口(PhileCtrlCK)与进货(PhileCtrlJH)两个录入控件的采集窗体,
    /// 进货明细的商品代码用商品代码选择框录入,离开时取得其商品代码对象
    /// </summary>
    public class frmWM_JCGLSJLR : frmWM_TSSB_CJ
    {
        /// <summary>
        /// 进货明细的商品代码
        /// </summary>
        protected ComboBox_CKSPDM ctr_wm_tssb_jh__spdm;

        public frmWM_JCGLSJLR()
        {
            this.ctr_wm_tssb_jh__spdm = new ComboBox_CKSPDM();
            this.ctr_wm_tssb_jh__spdm.Name = "ctr_wm_tssb_jh__spdm";
            // Because this handler runs on Leave, _c_spdm is refreshed only when focus moves away,
            // not while the user types.
            this.ctr_wm_tssb_jh__spdm.Leave += new EventHandler(this.ctr_wm_tssb_jh__spdm_Leave);
            this.Controls.Add(this.ctr_wm_tssb_jh__spdm);
            // The anonymous delegate keeps no reference, so this subscription cannot be removed
            // later. Only the event args reach the hook.
            this.PhileCtrlCK.AfterDataRowValidated += delegate(object sender, AfterDataValidateEventArgs e) { OnBeforeShowValidateResult_CK(e); };
        }

        /// <summary>
        /// 商品代码离开编辑框:取其商品代码对象,没有这一代码时为空对象
        /// </summary>
        protected virtual void ctr_wm_tssb_jh__spdm_Leave(object sender, EventArgs e)
        {
            // Each Leave overwrites the previous value, so the last code left in the picker wins.
            _c_spdm = ctr_wm_tssb_jh__spdm.Object;
        }

        /// <summary>
        /// 出口明细校验完成后、显示校验结果之前
        /// </summary>
        protected virtual void OnBeforeShowValidateResult_CK(AfterDataValidateEventArgs e)
        {
        }
    }
}
