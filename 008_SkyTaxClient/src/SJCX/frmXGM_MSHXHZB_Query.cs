using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.Model;
using Sky.Tax.Factory;
using Sky.Framework.Helper;

namespace Sky.Tax.Client.SJCX
{
    /// <summary>
    /// Read-only query view of the same schedule that frmXGM_MSHXHZB edits. The controls keep the
    /// same names so the same column mapping applies.
    /// </summary>
    public class frmXGM_MSHXHZB_Query : TaxForm
    {
        private SqlHelper SqlHelper;
        private ParameterString paramStr;
        /// <summary>
        /// Holds the row currently shown, so printing and navigation work on the same record.
        /// </summary>
        private DataRow currentRow;

        #region 设计的控件
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__tbrq;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrmc;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__hgqydm;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrsbh;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__qyfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__cwfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__jbr;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bz;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sn_ckxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsemy;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__qqck_dqhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_yhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_whxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsemy;

        /// <summary>
        /// The batch field uses TextBoxPC rather than a plain TextBox.
        /// </summary>
        private Sky.Tax.UIControls.TextBoxPC ctr_xgm_mshxhzb__pc;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sbny;
        private Button btnPrint;
        #endregion

        /// <summary>
        /// Runs once per type, before the first instance is created.
        /// </summary>
        static frmXGM_MSHXHZB_Query()
        {
            ElberexCopyRight.Startup();
        }
    }
}
