using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.Factory;
using Cryp_Ctl;

namespace Sky.Tax.SJSBHandler
{
    public class frmSetUKeyPwd : MyModelForm
    {
        #region Define Variable
        /// <summary>
        /// The finalizer calls Dispose(false), so managed parts such as components are not released
        /// on this path.
        /// </summary>
        ~frmSetUKeyPwd()
        {
            Dispose(false);
        }
        /// <summary>
        /// Whether the USB key password is checked.
        /// </summary>
        bool _checkUkeyPwd;
        CryptCtl baseCtl;
        string strLicence;
        #endregion

        private IContainer components;
        private Panel panelMain;
        private GroupBox grpPwd;
        private TextBox txtPwd;
        private Button btnOK;
        private Label lblPwd;
        private Button btnCancel;

        /// <summary>
        /// 获取或设置USBKEY的解密口令
        /// </summary>
        public string UKEYPWD { get; set; }
        /// <summary>
        /// 保存时是否执行
        /// </summary>
        public bool Flag { get; private set; }
    }
}
