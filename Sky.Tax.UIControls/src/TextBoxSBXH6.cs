/*
 * Subclass of the TextBox base with a components field set to null and a type initializer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI;
using System.ComponentModel.Design;
using Sky.Tax.Resource;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 6位数序列号控件
    /// </summary>
    public class TextBoxSBXH6 : TextBox
    {
        private IContainer components = null;

        /// <summary>
        /// Calls ElberexCopyRight.Startup once, before this type is first used.
        /// </summary>
        static TextBoxSBXH6()
        {
            ElberexCopyRight.Startup();
        }
    }
}
