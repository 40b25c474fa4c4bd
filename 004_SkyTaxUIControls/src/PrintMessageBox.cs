using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using System.ComponentModel;
using Sky.Framework;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 用于打印报表前询问打印方式
    /// </summary>
    public class PrintMessageBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until a container is created, so disposal must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnYes;
        private Button btnNo;
        private CheckBox chkIsCheck;
        private Label lblMessage;
        /// <summary>
        /// A public field, so callers read it directly; it is false until something sets it.
        /// </summary>
        public bool b_IsCheck;//表示附加选项是否选择

        /// <summary>
        /// Runs once, before this dialog type is first used.
        /// </summary>
        static PrintMessageBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
