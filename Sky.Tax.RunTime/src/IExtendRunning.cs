/*
 * Gives extension code the software settings and the business database connection string.
 */
using Sky.Framework;

namespace Sky.Tax.Extend.RunTime
{
    /// <summary>
    /// 扩展客户端所用的运行环境:软件设置与业务数据库路径
    /// </summary>
    public interface IExtendRunning
    {
        SoftConfigCollection SoftConfigs { get; set; }

        string GetGlobalConnectionString();
    }
}
