using System.ComponentModel;

namespace Sky.Framework
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 names no member.
    /// </summary>
    public enum DownLoadType
    {
        /// <summary>
        /// 远程
        /// </summary>
        [Description("远程")]
        rtx = 1,

        /// <summary>
        /// 快件
        /// </summary>
        [Description("快件")]
        fec = 2,

        /// <summary>
        /// 国际邮件
        /// </summary>
        [Description("国际邮件")]
        gpi = 3

    }
}
