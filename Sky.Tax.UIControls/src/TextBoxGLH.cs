/*
 * Subclass of the TextBox base that declares a components field left at null and a static
 * constructor.
 */
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using System.ComponentModel;
using System.ComponentModel.Design;
using Sky.Tax.Resource;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 合同号控件
    /// </summary>
    public class TextBoxGLH : TextBox
    {
        private IContainer components = null;

        /// <summary>
        /// Calls ElberexCopyRight.Startup once, before the type's first use.
        /// </summary>
        static TextBoxGLH()
        {
            ElberexCopyRight.Startup();
        }
    }
}
