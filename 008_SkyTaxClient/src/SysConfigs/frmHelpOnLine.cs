using System.Windows.Forms;
using Microsoft.Win32;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Client.PubForm;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmHelpOnLine : TaxForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Label lb_Address;
        private Sky.Tax.UIControls.MyTextBox txt_Address;
        private System.Windows.Forms.Button btn_Go;
        private System.Windows.Forms.WebBrowser web_Brower;

        /// <summary>
        /// Address the embedded browser opens; it is set by the caller, not read from
        /// configuration.
        /// </summary>
        public string HELP_ONLINE_URL
        {
            get;
            set;
        }

        
    }
}
