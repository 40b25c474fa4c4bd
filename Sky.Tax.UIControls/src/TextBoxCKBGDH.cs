/*
 * Subclass of the TextBox base with a null components field and a static constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Resource;
using System.ComponentModel.Design;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 出口报关单类型控件
    /// </summary>
    public class TextBoxCKBGDH : TextBox
    {
        private IContainer components = null;

        /// <summary>
        /// Calls ElberexCopyRight.Startup once, before this type is first used.
        /// </summary>
        static TextBoxCKBGDH()
        {
            ElberexCopyRight.Startup();
        }
    }
}
