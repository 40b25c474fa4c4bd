/*
 * Data-view form whose constructor only builds its designer components, with an empty Load
 * handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;


namespace Sky.Tax.Client.SJCJ
{
    public partial class frmXGM_MSSB : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        public frmXGM_MSSB()
        {
            //
            // 实例化组件
            //
            InitializeComponent();
        }

        private void frmXGM_MSSB_Load(object sender, EventArgs e)
        {
        }
    }
}
