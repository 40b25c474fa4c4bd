/*
 * Base class for modal dialogs that use the application icon from the global runtime. When the
 * runtime or its icon is missing, the inherited icon stays.
 */
using Sky.Framework;
using Sky.Framework.UI;

namespace Sky.Tax.RunTime.UI
{
    /// <summary>
    /// 税务客户端的模式窗体基类
    /// </summary>
    public class TaxModelForm : MyModelForm
    {
        /// <summary>
        /// 用运行环境的系统图标
        /// </summary>
        public TaxModelForm()
        {
            if (RunningBase.Global != null && RunningBase.Global.Icon != null)
            {
                Icon = RunningBase.Global.Icon;
            }
        }
    }
}
