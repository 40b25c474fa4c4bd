using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client
{
    //输入用户名和密码
    public class frmLogin : TaxModelForm
    {
        #region
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel_main;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private Sky.Tax.UIControls.MyTextBox txtPwd;
        private Sky.Tax.UIControls.MyTextBox txtName;
        /// <summary>
        /// The helper must be set before the credentials are checked.
        /// </summary>
        private SqlHelper SqlHelper;
        private System.Windows.Forms.Timer timerResize;
        #endregion

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmLogin()
        {
            ElberexCopyRight.Startup();
        }
    }
}
