using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Tax.Catchers.Factory
{
    /// <summary>
    /// 采集库(海关数据采集程序写入的 SQLite 数据库)的访问组件
    /// </summary>
    public static class SkySqlHelperFactory
    {
        /// <summary>
        /// 程序配置 CatchGlobalConnectionString 所指的采集库;文件不存在时查询出错
        /// </summary>
        public static IDatabaseAccess GetSqlHelper()
        {
            return new SqliteHelper(AppSettings.GetConfigValue(AppSettings.TEXT_CATCH_GLOBAL_CONNECTION_STRING));
        }
    }
}
