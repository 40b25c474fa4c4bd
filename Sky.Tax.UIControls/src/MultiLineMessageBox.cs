/*
 * Holds only a static constructor, which runs the shared startup call once before the type is
 * first used.
 */
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    public class MultiLineMessageBox
    {
        static MultiLineMessageBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
