/*
 * Subclass of the TextBox base that adds a components field set to null, plus a type initializer.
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
    /// 自动增长控件
    /// </summary>
    public class TextBoxAUTOINCREAMENT : TextBox
    {
        private IContainer components = null;

        /// <summary>
        /// Calls ElberexCopyRight.Startup once, before the first instance is created.
        /// </summary>
        static TextBoxAUTOINCREAMENT()
        {
            ElberexCopyRight.Startup();
        }
    }
}
