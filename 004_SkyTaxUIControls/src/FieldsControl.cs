using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.IO;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.UI.UserProfile;
using Sky.Tax.RunTime.UI.STPrint;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Resource;
using Sky.Tax.ValidateHandler;
using Sky.Tax.RunTime.UI.FormTemplet;
using Sky.Framework.UI;
using Sky.Tax.RunTime.Extension;
using Sky.Tax.Factory;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 可编辑区域
    /// </summary>
    public partial class FieldsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs once before the first FieldsControl is created, covering both partial files.
        /// </summary>
        static FieldsControl()
        {
            ElberexCopyRight.Startup();
        }
    }
}
