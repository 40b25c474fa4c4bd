using System;
using System.Runtime.InteropServices;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// Win32的API声明
    /// </summary>
    public static class Win32API
    {
        #region 常量
        /// <summary>
        /// Message IDs are written in decimal; for example, WM_ERASEBKGND 20 is 0x0014, WM_PAINT 15
        /// is 0x000F and WM_PRINTCLIENT 792 is 0x0318.
        /// </summary>
        public const int WM_ERASEBKGND = 20;
        public const int WM_PAINT = 15;
        /// <summary>
        /// Non-client area messages: 132 is 0x0084 and 133 is 0x0085, one apart.
        /// </summary>
        public const int WM_NC_HITTEST = 132;
        public const int WM_NC_PAINT = 133;
        public const int WM_PRINTCLIENT = 792;
        /// <summary>
        /// 32 is 0x0020, sent when the cursor moves over a window that has not captured the mouse.
        /// </summary>
        public const int WM_SETCURSOR = 32;
        /// <summary>
        /// 1024 is 0x0400; passed as the uFlags of RemoveMenu, it makes uPosition a zero-based item
        /// index.
        /// </summary>
        public const int MF_BYPosITION = 1024;
        /// <summary>
        /// 0 is 0x0000; passed as the uFlags of RemoveMenu, it makes uPosition a command identifier.
        /// </summary>
        public const int MF_BYCOMMAND = 0;
        public const int WM_ACTIVATE = 6;
        /// <summary>
        /// 274 is 0x0112; its wParam carries the system command that was chosen.
        /// </summary>
        public const int WM_SysCommand = 274;
        public const int WM_MOVE = 61458;
        /// <summary>
        /// WM_CUT, WM_COPY and WM_PASTE are consecutive (768, 769, 770), so the range 768 to 770
        /// covers all three clipboard messages.
        /// </summary>
        public const int WM_PASTE = 770;
        public const int WM_COPY = 769;
        public const int WM_CUT = 768;
        #endregion 常量

        /// <summary>
        /// Runs once, before any constant-free static member of this class is first used.
        /// </summary>
        static Win32API()
        {
            ElberexCopyRight.Startup();
        }

        #region 方法
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="hwnd">The HWND.
        /// 发送目标句柄</param>
        /// <param name="wMsg">The message.
        /// 消息</param>
        /// <param name="wParam">The w param.
        /// 消息参数</param>
        /// <param name="lParam">The l param.
        /// 消息参数</param>
        /// <returns>int
        /// 执行结果</returns>
        [DllImport("user32.dll")]
        public static extern int SendMessageA(IntPtr hwnd, int wMsg, IntPtr wParam, int lParam);

        /// <summary>
        /// 得到windows设备描述
        /// </summary>
        /// <param name="hWnd">The h WND.
        /// 句柄</param>
        /// <returns>IntPtr
        /// 句柄</returns>
        [DllImport("user32")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// 释放设备环境
        /// </summary>
        /// <param name="hWnd">The h WND.
        /// 句柄</param>
        /// <param name="hDC">The h DC.
        /// 设备描述</param>
        /// <returns>int
        /// 执行结果</returns>
        [DllImport("user32")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// 组合框状态信息
        /// </summary>
        /// <param name="hwndCombo">The hwnd combo.
        /// 控件句柄</param>
        /// <param name="info">The info.
        /// 信息</param>
        /// <returns></returns>
        [DllImport("user32")]
        public static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

        /// <summary>
        /// 获取SystemMenu
        /// </summary>
        /// <param name="hwnd">The hwnd.
        /// 窗口句柄</param>
        /// <param name="bRevert">if set to <c>true</c> [b revert].
        /// 是否还原</param>
        /// <returns>IntPtr
        /// 系统菜单句柄</returns>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

        /// <summary>
        /// 获取菜单数目
        /// </summary>
        /// <param name="hMenu">The h menu.
        /// 菜单句柄</param>
        /// <returns>int
        /// 执行结果</returns>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int GetMenuItemCount(IntPtr hMenu);

        /// <summary>
        /// 移除菜单项目
        /// </summary>
        /// <param name="hMenu">The h menu.
        /// 菜单句柄</param>
        /// <param name="uPosition">The u position.
        /// 菜单项目位置</param>
        /// <param name="uFlags">The u flags.
        /// 执行标识</param>
        /// <returns>int
        /// 执行结果</returns>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int RemoveMenu(IntPtr hMenu, int uPosition, int uFlags);

        /// <summary>
        /// Win32API发送消息给指定的窗口句柄
        /// </summary>
        /// <param name="hWnd">The h WND.
        /// 指定窗口句柄</param>
        /// <param name="wMsg">The w MSG.
        /// 消息</param>
        /// <param name="wParam">The w param.
        /// 第一个参数</param>
        /// <param name="lParam">The l param.
        /// 第二个参数</param>
        /// <returns>int
        /// 调用执行结果</returns>
        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// 释放鼠标
        /// </summary>
        /// <returns>int
        /// 执行结果</returns>
        [DllImport("user32.dll")]
        public static extern int ReleaseCapture();
        #endregion 方法
    }
}
