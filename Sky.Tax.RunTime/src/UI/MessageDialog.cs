/*
 * Wraps MessageBox to show an information prompt tied to a given owner window, and an error box
 * with a fixed caption. Both offer only an OK button and block until it is pressed.
 */
using System.Windows.Forms;

namespace Sky.Tax.RunTime.UI
{
    /// <summary>
    /// 提示与错误信息对话框
    /// </summary>
    public class MessageDialog
    {
        /// <summary>
        /// 以 owner 为父窗口显示提示信息
        /// </summary>
        public static void ShowPromptMessage(string message, string caption, IWin32Window owner)
        {
            MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        public static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
