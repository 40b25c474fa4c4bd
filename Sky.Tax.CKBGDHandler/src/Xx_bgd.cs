/*
 * Wraps one row of the customs declaration table as an object whose string properties are tied to
 * columns by attributes; each constructor hands the row to the base class, then calls Initial.
 */
using Sky.Tax.Model;
using Microsoft.Win32;


namespace Sky.Tax.CKBGDHandler
{
    public class Xx_bgd : BizBase
    {
        static Xx_bgd()
        {
            // Runs once, before the first instance is created or any static member is used.
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 报关单信息表 xx_bgd 的一行
        /// </summary>
        public Xx_bgd(System.Data.DataRow data)
            : base(data)
        {
            Initial();
        }

        /// <summary>报关单号</summary>
        [Sky.Framework.Helper.Column("bgdh", Sky.Framework.Helper.DbDataType.String, 30)]
        public string Bgdh { get; set; }

        /// <summary>批次</summary>
        [Sky.Framework.Helper.Column("pc", Sky.Framework.Helper.DbDataType.String, 10)]
        public string Pc { get; set; }


    }
}
