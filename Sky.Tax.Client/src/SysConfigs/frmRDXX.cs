/*
 * Data-view form whose constructor only builds its designer components, with an empty Load
 * handler.
 */
using System;

#region UsingDirective
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.ExcelPrint;
using Sky.Tax.ExcelPrint.Event;

#endregion

namespace Sky.Tax.Client.SysConfigs
{
    public partial class frmRDXX : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        public frmRDXX()
        {
            // 实例话组件
            InitializeComponent();


        }
        private void frmRDXX_Load(object sender, EventArgs e)
        {
        }

        
    }
}
