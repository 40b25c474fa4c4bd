/*
 * Gives access to four named groups of extension settings. Each method builds a new ObjectModel
 * over the system database helper with its own fixed group name, so nothing is cached here and
 * every call returns a separate object.
 */
using Sky.Framework.ORMap;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Extend.Factory
{
    /// <summary>
    /// 扩展客户端的各组设置(系统库 categoryvalue 中的一个 categoryid)
    /// </summary>
    public static class SystemConfigFactory
    {
        /// <summary>其他选项(采集设置)</summary>
        public static ObjectModel LoadCatchCfg()
        {
            return new ObjectModel(SysDBHelper.DbHelper, "CatchCfg");
        }

        /// <summary>打印设置</summary>
        public static ObjectModel LoadDYCfg()
        {
            return new ObjectModel(SysDBHelper.DbHelper, "DYConfig");
        }

        /// <summary>其他基础设置</summary>
        public static ObjectModel LoadOtherBasicCfg()
        {
            return new ObjectModel(SysDBHelper.DbHelper, "OtherBasicSetting");
        }

        /// <summary>月度税率设置中的税款数据结果、价格类型与核定税率</summary>
        public static ObjectModel LoadRateCfg()
        {
            return new ObjectModel(SysDBHelper.DbHelper, "RateSetting");
        }
    }
}
