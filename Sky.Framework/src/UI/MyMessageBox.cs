/*
 * Static helper that shows an information message box with an OK button and the caption 提示; its
 * static constructor makes the shared Startup call first.
 */
using System.Windows.Forms;

namespace Sky.Framework.UI
{
    /// <summary>
    /// 消息框
    /// </summary>
    public class MyMessageBox
    {
        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowInformation(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        static MyMessageBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
