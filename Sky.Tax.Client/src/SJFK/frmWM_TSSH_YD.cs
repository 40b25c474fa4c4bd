/*
 * Data-view form that builds its designer components and then turns AutoAddLabel off; its
 * OnAfterLoadForm override does nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;

namespace Sky.Tax.Client.SJFK
{
    public partial class frmWM_TSSH_YD : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        public frmWM_TSSH_YD()
        {
            //
            // 实例化组件
            //
            InitializeComponent();

            this.AutoAddLabel = false;
        }

        private void frmWM_TSSH_YD_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces the base step without calling base, so whatever the base class does at this
        /// point does not run for this form.
        /// </summary>
        protected override void OnAfterLoadForm()
        {
            
        }
    }
}
