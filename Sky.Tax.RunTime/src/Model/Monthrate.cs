/*
 * Maps one monthrate row to a month number and a rate through Column attributes.
 */
using System.Data;
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Tax.Model
{
    /// <summary>
    /// 月度税率:业务库 monthrate 表的一行,一个月份及其税率
    /// </summary>
    public class Monthrate : ObjectBase
    {
        [Column("yf", DbDataType.Int, 2)]
        public int Yf { get; set; }

        [Column("sl", DbDataType.Numeric, 18)]
        public decimal Sl { get; set; }

        public Monthrate(DataRow row)
            : base(row)
        {
            // Initial runs after the base constructor has received the row.
            Initial();
        }
    }
}
