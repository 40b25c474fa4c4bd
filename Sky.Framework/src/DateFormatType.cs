using System;

namespace Sky.Framework
{
    /// <summary>
    /// 日期格式类型 (值不可改变)
    /// </summary>
    [Serializable]
    public enum DateFormatType
    {
        /// <summary>
        /// 原样输出
        /// </summary>
        NO_Convert = 0,

        /// <summary>
        /// 2004-05-01
        /// </summary>
        YYYY_MM_DD,

        /// <summary>
        /// 2004年05月01日
        /// </summary>
        YYYY_MM_DDChs,

        /// <summary>
        /// 2004-05
        /// </summary>
        YYYY_MM,

        /// <summary>
        /// 2004年05月
        /// </summary>
        YYYY_MMChs,

        /// <summary>
        /// 08-01
        /// </summary>
        MM_DD,

        /// <summary>
        /// 08月01日
        /// </summary>
        MM_DDChs,

        /// <summary>
        /// 08-01 05:23
        /// </summary>
        MM_DD_HH_MM,

        /// <summary>
        /// 08月01日 05:23
        /// </summary>
        MM_DD_HH_MMChs,

        /// <summary>
        /// 05:23
        /// </summary>
        HH_MMChs,

        /// <summary>
        /// 05:23
        /// </summary>
        HH_MM,

        /// <summary>
        /// 2004-05-01 05:23
        /// </summary>
        YYYY_MM_DD_HH_MM_SS,

        /// <summary>
        /// 2004年05月01日 05:23分
        /// </summary>
        YYYY_MM_DD_HH_MM_SSChs,

        /// <summary>
        /// 20040501
        /// </summary>
        YYYYMMDD

    }
}
