/*
 * Data-view form that, once its form has loaded, looks for the control bound to this table's bgdh
 * column and attaches a Leave handler to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;


namespace Sky.Tax.Client.SJCJ
{
    public partial class frmSC_TSSB_DZQQ : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        public frmSC_TSSB_DZQQ()
        {
            //
            // 实例化组件
            //
            InitializeComponent();
        }
        protected SqlHelper SqlHelper; //Helper
        private string _sbny;
        private string _id;
        private Boolean _flag_bq = false;
        private DataRow _mapping_row_dzbq = null;
        protected string Msg;

        private void frmSC_TSSB_DZQQ_Load(object sender, EventArgs e)
        {
        }
        private string dzType;
        private string dzValue;

        /// <summary>
        /// 报关单号输入(本表的 bgdh 列)离开时调用 ctr_sc_tssb_dzqq__bgdh_Leave
        /// </summary>
        protected override void OnAfterLoadForm()
        {
            // The control is found by the name "ctr_" + TableName + "__bgdh"; when there is none,
            // no handler is attached.
            Control bgdh = this["ctr_" + TableName + "__bgdh", true];
            if (bgdh != null)
                bgdh.Leave += new EventHandler(this.ctr_sc_tssb_dzqq__bgdh_Leave);
        }

        /// <summary>
        /// 报关单号离开编辑框事件
        /// </summary>
        protected virtual void ctr_sc_tssb_dzqq__bgdh_Leave(object sender, EventArgs e)
        {
        }
        
    }
}
