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

        /// <summary>
        /// Designer-generated setup; it must run first in the constructor.
        /// </summary>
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
        /// <summary>
        /// Per-record flag used while this form runs.
        /// </summary>
        private Boolean _flag_bq = false;
        /// <summary>
        /// Mapping row kept for the supplement step; it starts as null until one is found.
        /// </summary>
        private DataRow _mapping_row_dzbq = null;
        protected string Msg;

        private void frmSC_TSSB_DZQQ_Load(object sender, EventArgs e)
        {
        }
        private string dzType;
        private string dzValue;
        
    }
}
