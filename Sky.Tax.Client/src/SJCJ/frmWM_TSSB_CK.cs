/*
 * Data-view form whose constructor only builds its designer components; it also holds a SqlHelper
 * field and an empty Load handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime;

namespace Sky.Tax.Client.SJCJ
{
    public partial class frmWM_TSSB_CK : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        public frmWM_TSSB_CK()
        {
            //
            // 实例化组件
            //
            InitializeComponent();
        }

        private SqlHelper sqlHelper;

        private void frmWM_TSSB_CK_Load(object sender, EventArgs e)
        {
        }
    }
}
