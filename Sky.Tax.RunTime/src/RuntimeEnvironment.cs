/*
 * Resolves the backup data folder from the settings.
 */
using System.IO;
using Sky.Framework;

namespace Sky.Tax.RunTime.Factory
{
    /// <summary>
    /// 运行环境中数据文件的位置
    /// </summary>
    public static class RuntimeEnvironment
    {
        /// <summary>
        /// 获取数据文件(备份)的默认目录:程序配置的数据备份路径,未配置时为程序目录下的 Backup
        /// </summary>
        public static string DataFilePath
        {
            get
            {
                string path = AppSettings.GetConfigValue(AppSettings.TEXT_DATABACKUPPATH);
                // An empty or missing setting falls back to the relative name Backup before being
                // passed to GetFullPath.
                return TaxRunning.Global.GetFullPath(string.IsNullOrEmpty(path) ? "Backup" : path);
            }
        }
    }
}
