/*
 * Exposes the application settings to the data-catching code.
 */
using Sky.Framework;

namespace Sky.Catch.RunTime
{
    /// <summary>
    /// 数据采集所用的运行环境:程序配置(含采集库连接串)
    /// </summary>
    public interface ICatchRunning
    {
        AppSettings AppSettings { get; }
    }
}
