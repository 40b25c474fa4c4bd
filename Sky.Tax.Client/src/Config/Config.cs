using Sky.Framework;
using Sky.Tax.RunTime;

namespace Sky.Tax.Client.Config
{
    /// <summary>
    /// 程序配置中的数据库路径:业务数据库文件(启动时由此读入)与数据备份路径
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// 获取或设置业务数据库文件的路径(程序配置 GlobalConnectionString,下次启动生效)
        /// </summary>
        public static string CACHE_SYSDB_PATH
        {
            get { return AppSettings.GetConfigValue(AppSettings.TEXT_GLOBAL_CONNECTION_STRING); }
            set { TaxRunning.Global.AppSettings.SetValue(AppSettings.TEXT_GLOBAL_CONNECTION_STRING, value); }
        }

        /// <summary>
        /// 获取或设置数据备份路径(程序配置 DataBackUpPath)
        /// </summary>
        public static string CACHE_DATA_BACKUP_PATH
        {
            get { return AppSettings.GetConfigValue(AppSettings.TEXT_DATABACKUPPATH); }
            set { TaxRunning.Global.AppSettings.SetValue(AppSettings.TEXT_DATABACKUPPATH, value); }
        }
    }
}
