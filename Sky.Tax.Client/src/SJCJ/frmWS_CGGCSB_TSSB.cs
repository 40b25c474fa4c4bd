/*
 * Data-view form whose constructor only builds its designer components; it also holds a SqlHelper
 * field and an empty Load handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJCJ
{
    public partial class frmWS_CGGCSB_TSSB : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        public frmWS_CGGCSB_TSSB()
        {
            //
            // 实例化组件
            //
            InitializeComponent();
        }

        private SqlHelper SqlHelper;

        private void frmWS_CGGCSB_TSSB_Load(object sender, EventArgs e)
        {
            
        }
    }
}
