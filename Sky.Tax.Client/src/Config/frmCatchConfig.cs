using Sky.Framework;

namespace Sky.Tax.Client.Config
{
    /// <summary>
    /// 采集设置:采集程序的数据库(程序配置 CatchGlobalConnectionString)
    /// </summary>
    public partial class frmCatchConfig
    {
        static frmCatchConfig()
        {
            ElberexCopyRight.Startup();
        }

        public frmCatchConfig()
        {
            Name = "frmCatchConfig";
            Text = "采集设置";
            AddItem(AppSettings.TEXT_CATCH_GLOBAL_CONNECTION_STRING, "采集数据库：", true);
        }
    }
}
