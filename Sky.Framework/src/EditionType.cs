using System.ComponentModel;

namespace Sky.Framework
{
    /// <summary>
    /// 目标程序的类型
    /// </summary>
    public enum EditionType
    {
        /// <summary>
        /// None is the default value; the others keep the numbers in their summaries, Express 1 to
        /// Enhanced 4.
        /// </summary>
        None = 0,

        /// <summary>
        /// 精简版[1]
        /// </summary>
        [Description("Express")]
        Express = 1,

        /// <summary>
        /// 测试版[2]
        /// </summary>
        [Description("Beta")]
        Beta = 2,

        /// <summary>
        /// 标准版[3]
        /// </summary>
        [Description("Standard")]
        Standard = 3,

        /// <summary>
        /// 增强版[4]
        /// </summary>
        [Description("Enhanced")]
        Enhanced = 4,
    }
}
