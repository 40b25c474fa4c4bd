/*
 * Maps one row of the ckbgd table to an object with three string columns declared by Column
 * attributes; the constructor hands the row to ObjectBase and then calls Initial.
 */
using System.Data;
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Catch.Model
{
    /// <summary>
    /// 出口报关单:业务库 ckbgd 表的一行
    /// </summary>
    [Table("ckbgd")]
    public class CKBGD : ObjectBase
    {
        /// <summary>出口发票号</summary>
        [Column("ckfph", DbDataType.String, 30)]
        public string Ckfph { get; set; }

        /// <summary>报关单号</summary>
        [Column("bgdh", DbDataType.String, 30)]
        public string Bgdh { get; set; }

        /// <summary>商品代码</summary>
        [Column("spdm", DbDataType.String, 20)]
        public string Spdm { get; set; }

        /// <summary>由 ckbgd 表的一行创建</summary>
        public CKBGD(DataRow row)
            : base(row)
        {
            Initial();
        }

        /// <summary>
        /// Runs once per application domain, before the first CKBGD is created or any static member
        /// is used.
        /// </summary>
        static CKBGD()
        {
            ElberexCopyRight.Startup();
        }
    }
}
