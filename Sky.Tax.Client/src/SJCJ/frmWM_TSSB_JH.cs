/*
 * Data-view form that builds its designer components and holds a SqlHelper, merchandise codes, a
 * taxation type and two duplicate-code messages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.Merchandise;

namespace Sky.Tax.Client.SJCJ
{
    public partial class frmWM_TSSB_JH : FrmDataView
    {
        protected SqlHelper SqlHelper;
        /// <summary>
        /// Starts as TaxationType.Null until something assigns it.
        /// </summary>
        private TaxationType TAXATION_TYPE = TaxationType.Null;
        protected Dm_spdm merchandiseCodes;
        private System.ComponentModel.IContainer components;

        public frmWM_TSSB_JH()
        {
            //
            // 实例化组件
            //
            InitializeComponent();
        }

        private void frmWM_TSSB_JH_Load(object sender, EventArgs e)
        {
            
        }

        private string MSG_OLD = "单位代码重复";
        private string MSG_NEW = "往年索引与其他单位索引代码重复";
    }
}
