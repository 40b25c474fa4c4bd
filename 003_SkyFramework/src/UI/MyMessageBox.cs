using System.Windows.Forms;

namespace Sky.Framework.UI
{
    /// <summary>
    /// Runs once, before the first MyMessageBox is created or any of its static members is used.
    /// </summary>
    public class MyMessageBox
    {
        static MyMessageBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
