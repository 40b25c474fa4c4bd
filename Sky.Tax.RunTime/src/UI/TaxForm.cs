/*
 * Base class for forms docked in the main window. It takes the application icon from the global
 * runtime when one is set, and gives subclasses the enterprise code from the current user
 * settings.
 */
using Sky.Framework;
using Sky.Framework.UI;

namespace Sky.Tax.RunTime.UI
{
    /// <summary>
    /// 税务客户端的内嵌窗体基类(停靠在主窗体中)
    /// </summary>
    public class TaxForm : MyForm
    {
        /// <summary>
        /// 用运行环境的系统图标
        /// </summary>
        public TaxForm()
        {
            if (RunningBase.Global != null && RunningBase.Global.Icon != null)
            {
                Icon = RunningBase.Global.Icon;
            }
        }

        /// <summary>
        /// 当前业务代码:当前所属期选定的企业(海关企业代码)
        /// </summary>
        protected string GetBussinessValue
        {
            // Unlike the constructor, this does not check Global, so the runtime and its
            // UserSetting must exist when it is read.
            get { return RunningBase.Global.UserSetting.HGQYDM; }
        }
    }
}
