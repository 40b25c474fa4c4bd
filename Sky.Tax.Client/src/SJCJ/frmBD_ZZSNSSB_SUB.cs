/*
 * Declares a data-view form that adds nothing of its own beyond an empty Load handler method, so
 * everything it shows and does comes from FrmDataView.
 */
using System;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Sky.Tax.Client.SJCL;


namespace Sky.Tax.Client.SJCJ
{
    public class frmBD_ZZSNSSB_SUB : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        private void frmBD_ZZSNSSB_SUB_Load(object sender, EventArgs e)
        {

            
        }
        
    }
}
