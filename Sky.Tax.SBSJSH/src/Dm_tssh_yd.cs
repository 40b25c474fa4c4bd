/*
 * Maps rows of the dm_tssh_yd code table onto objects holding a code and a name, and wraps a list
 * of them in a collection that looks up a name by code. The DataRow constructor is the one
 * SysBaseCodeEngineUtils.GetCollection calls. The implicit conversion lets that method's List
 * result be assigned directly to the collection type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Tax.SBSJSH
{
    /// <summary>
    /// 异动代码(系统库 dm_tssh_yd 表的一行)
    /// </summary>
    public class Dm_tssh_yd : ObjectBase
    {
        public Dm_tssh_yd(DataRow data)
            : base(data)
        {
            Initial();
        }

        /// <summary>异动代码</summary>
        [Column("dm", DbDataType.String, 10)]
        public string Dm { get; set; }

        /// <summary>异动名称</summary>
        [Column("mc", DbDataType.String, 200)]
        public string Mc { get; set; }
    }

    /// <summary>
    /// 异动代码集
    /// </summary>
    public class Dm_tssh_ydCollection : Collection<Dm_tssh_yd>
    {
        public Dm_tssh_ydCollection(IList<Dm_tssh_yd> list)
            : base(list)
        {
        }

        public static implicit operator Dm_tssh_ydCollection(List<Dm_tssh_yd> list)
        {
            return new Dm_tssh_ydCollection(list);
        }

        /// <summary>代码对应的名称;没有此代码时为空</summary>
        public string GetMc(string dm)
        {
            // Linear search with an exact, case-sensitive match; the first item with the code
            // wins.
            foreach (Dm_tssh_yd item in this)
            {
                if (item.Dm == dm)
                    return item.Mc;
            }
            return "";
        }
    }
}
