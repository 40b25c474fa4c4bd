using System;

namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 注册许可证
    /// </summary>
    public class License
    {
        /// <summary>
        /// 获取或设置许可证的到期日
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
