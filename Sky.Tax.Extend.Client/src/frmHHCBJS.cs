/*
 * Specialises frmSBSJZC by supplying the data for its grid. For each glh in the chosen SBNY and
 * PC, it returns the export mylaj total from ckbgd, the import jsje total from jkbgd, and their
 * ratio as a new decimal column.
 */
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 换汇成本计算
    /// </summary>
    public class frmHHCBJS : frmSBSJZC
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static frmHHCBJS()
        {
            ElberexCopyRight.Startup();
        }

        public frmHHCBJS()
        {
            this.Name = "frmHHCBJS";
            this.Text = "换汇成本计算";
        }

        /// <summary>
        /// 所选批次每个关联号的换汇成本:同关联号进货的计税金额合计 / 出口的美元离岸价合计
        /// </summary>
        protected override System.Data.DataTable QueryData()
        {
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            // The subquery matches imports on glh and sbny but not on pc, so imports of that glh
            // from any batch in the period count.
            System.Data.DataTable dt = sql.ExecuteDatatable("select c.glh 关联号, sum(c.mylaj) 美元离岸价, "
                + "(select sum(j.jsje) from jkbgd j where j.glh = c.glh and j.sbny = c.sbny) 进货计税金额 "
                + "from ckbgd c where c.sbny = @sbny and c.pc = @pc group by c.glh order by c.glh", sql.Parameter("@sbny", SBNY), sql.Parameter("@pc", PC));
            dt.Columns.Add("换汇成本", typeof(decimal));
            foreach (System.Data.DataRow row in dt.Rows)
            {
                // A null FOB total counts as 0.
                decimal laj = row.IsNull("美元离岸价") ? 0 : System.Convert.ToDecimal(row["美元离岸价"]);
                // The ratio stays null when FOB is 0 or no imports match. For example, 68000 /
                // 10000 gives 6.8000; Math.Round on a decimal rounds a midpoint to even at 4
                // places.
                if (laj != 0 && !row.IsNull("进货计税金额"))
                    row["换汇成本"] = System.Math.Round(System.Convert.ToDecimal(row["进货计税金额"]) / laj, 4);
            }
            return dt;
        }

    }
}
