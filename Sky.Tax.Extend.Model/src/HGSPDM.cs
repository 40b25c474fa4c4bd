/*
 * Maps rows of table fl_hgspdm onto three length-limited string columns and builds each instance
 * from a DataRow.
 */
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Tax.Extend.Model
{
    /// <summary>
    /// HGSPDM 海关商品数据实体类
    /// </summary>
    [Table("fl_hgspdm")]
    public class HGSPDM : ObjectBase
    {
        /// <summary>商品代码</summary>
        [Column("spdm", DbDataType.String, 20)]
        public string Spdm { get; set; }

        /// <summary>商品名称</summary>
        [Column("spmc", DbDataType.String, 100)]
        public string Spmc { get; set; }

        /// <summary>计量单位</summary>
        [Column("jldw", DbDataType.String, 20)]
        public string Jldw { get; set; }

        public HGSPDM(System.Data.DataRow row)
            : base(row)
        {
            // Runs only after base(row) has handled the row.
            Initial();
        }


        static HGSPDM()
        {
            // Runs once, before the first HGSPDM is constructed, so this call comes before any row
            // is mapped.
            ElberexCopyRight.Startup();
        }
    }
}
