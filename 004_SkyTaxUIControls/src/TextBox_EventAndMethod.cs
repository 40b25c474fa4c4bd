using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.ValidateHandler;
using Sky.Tax.SysPermHelper;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

using Sky.Tax.ShareBriefcase;
using Sky.Tax.RunTime.UI.FormTemplet;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Resource;
using Sky.Tax.Merchandise;
using Sky.Framework.UI;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 输入控件的类型为数值型时，该控件的输入控制(本控件继承自微软标准控件TextBox，并对输入数据进行了强控制)
    /// </summary>
    public partial class TextBox : MyTextBox, ISkyInput
    {
        /// <summary>
        /// Runs once before the first TextBox; the base MyTextBox static constructor runs
        /// separately.
        /// </summary>
        static TextBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
