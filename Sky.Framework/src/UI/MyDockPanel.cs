/*
 * DockPanel subclass that sets MyDockPanelTheme on each new instance; its static constructor makes
 * the shared Startup call once per type.
 */
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Framework.UI
{
    /// <summary>
    /// 工业窗体内嵌容器
    /// </summary>
    public class MyDockPanel : DockPanel
    {
        /// <summary>
        /// 内嵌的窗体按默认主题绘制
        /// </summary>
        public MyDockPanel()
        {
            Theme = new MyDockPanelTheme();
        }

        static MyDockPanel()
        {
            ElberexCopyRight.Startup();
        }
    }
}
