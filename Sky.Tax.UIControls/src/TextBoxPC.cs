/*
 * Subclass of the TextBox base whose only member is a static constructor.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Resource;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 选择类型的输入控件。
    /// </summary>
    public class TextBoxPC : TextBox
    {
        /// <summary>
        /// Calls ElberexCopyRight.Startup once, before any instance is created.
        /// </summary>
        static TextBoxPC()
        {
            ElberexCopyRight.Startup();
        }
    }
}
