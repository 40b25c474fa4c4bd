/*
 * Three small helpers: developer warnings written to trace output with a fixed prefix, a
 * conditional warning box shown to the user, and a check that tells whether a control or any
 * control above it is open in the designer.
 */
using System.Diagnostics;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 运行时的开发警告:写入跟踪输出,不打断用户操作
    /// </summary>
    internal static class WarningOnRunTime
    {
        /// <summary>条件成立时写出警告</summary>
        public static void Handle(bool condition, string message)
        {
            if (condition)
                Warning(message);
        }

        public static void Warning(string message)
        {
            Trace.WriteLine("[Sky.Tax.UIControls] " + message);
        }
    }

    /// <summary>
    /// 需要使用者知道的错误:条件成立时提示
    /// </summary>
    internal static class MessageHandler
    {
        public static void Handle(bool condition, string message)
        {
            // The box is modal, so the caller waits until the user presses OK.
            if (condition)
                System.Windows.Forms.MessageBox.Show(message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
    }
}

namespace Sky.Tax.UITools
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>设计时判断</summary>
    internal static class DesignHelper
    {
        /// <summary>控件或其任一上级处于设计器中时为 true</summary>
        public static bool IsDesignMode(Control control)
        {
            // The license usage mode answers while the designer is constructing the control,
            // before it has a site; after that, the walk up the parents checks each site's
            // DesignMode.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return true;
            for (Control c = control; c != null; c = c.Parent)
            {
                if (c.Site != null && c.Site.DesignMode)
                    return true;
            }
            return false;
        }
    }
}
