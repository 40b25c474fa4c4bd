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
        /// Runs once, before the first dock panel is constructed.
        /// </summary>
        static MyDockPanel()
        {
            ElberexCopyRight.Startup();
        }
    }
}
