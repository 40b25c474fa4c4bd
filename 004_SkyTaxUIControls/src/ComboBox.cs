using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI.FormTemplet;
using Sky.Resource;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据输入控件(部署时不可用)
    /// </summary>
    public partial class ComboBox : System.Windows.Forms.ComboBox, ISkyInput
    {
        /// <summary>
        /// Runs once before the first ComboBox is created, for the whole partial class.
        /// </summary>
        static ComboBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
