/*
 * Design-time ControlDesigner subclass whose only addition is a static constructor that calls
 * ElberexCopyRight.Startup once, before the type is first used.
 */
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// CollapsibleSplitter的设计时
    /// </summary>
    public class CollapsibleSplitterDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        static CollapsibleSplitterDesigner()
        {
            ElberexCopyRight.Startup();
        }
    }
}
