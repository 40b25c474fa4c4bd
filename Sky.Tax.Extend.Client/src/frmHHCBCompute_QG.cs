/*
 * Overrides the two data getters of frmHHCBCompute with queries over ckbgd filtered by quarter and
 * batch, bound to the base's Selected_SSQ and Current_PC. HHCB is the jsje total from jkbgd
 * divided by the mylaj total, rounded to four places. Per glh and spdm in the first query and per
 * glh in the second, which only counts scratched declaration rows.
 */
using Sky.Catch.Model;
using Sky.Framework.Helper;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Same computation as the base form, with its own bounds.
	/// </summary>
	public class frmHHCBCompute_QG : frmHHCBCompute {
		#region 构造函数
        private readonly string sqlGetHHCB;
        private readonly string sqlGetScratched;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// This form overrides the base limits with a range of 1.8 to 2.2.
		/// </summary>
		protected override double HHCB_Max { get { return 2.2d; } }
		protected override double HHCB_Min { get { return 1.8d; } }
		#endregion

		/// <summary>
		/// The period turns each sbny into its first four characters plus a two-digit quarter from
		/// integer division: month 07 gives (7 + 2) / 3 = 3, so suffix 03.
		/// </summary>
		public frmHHCBCompute_QG() {
			// 所属期为年份加两位季度;批次为 0 时取全部批次
			string where = "from ckbgd c where substr(c.sbny, 1, 4) || printf('%02d', (cast(substr(c.sbny, 5, 2) as integer) + 2) / 3) = @ssq and (c.pc = @pc or @pc = '0') ";
			// The jkbgd subqueries match on glh and spdm only, with no period filter, and 1.0 *
			// makes the division non-integer.
			sqlGetHHCB = "select c.glh, c.spdm, max(c.spmc) spmc, sum(c.mylaj) mylaj, "
				+ "(select sum(j.jsje) from jkbgd j where j.glh = c.glh and j.spdm = c.spdm) jsje, "
				+ "round(1.0 * (select sum(j.jsje) from jkbgd j where j.glh = c.glh and j.spdm = c.spdm) / sum(c.mylaj), 4) hhcb "
				+ where + "group by c.glh, c.spdm order by c.glh, c.spdm";
			// The exists test sits in the where clause, so mylaj sums only rows that have an
			// invoicescratch entry, while jsje sums every jkbgd row of the glh.
			sqlGetScratched = "select c.glh, sum(c.mylaj) mylaj, "
				+ "(select sum(j.jsje) from jkbgd j where j.glh = c.glh) jsje, "
				+ "round(1.0 * (select sum(j.jsje) from jkbgd j where j.glh = c.glh) / sum(c.mylaj), 4) hhcb "
				+ where + "and exists (select 1 from invoicescratch s where s.bgd_id = c.id) group by c.glh order by c.glh";
		}

		protected override System.Data.DataTable GetHHCB_GLHAndSPDM() {
			return Query(sqlGetHHCB);
		}

		protected override System.Data.DataTable GetHHCB_GLH() {
			return Query(sqlGetScratched);
		}

		private System.Data.DataTable Query(string sqlText) {
			Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
			return sql.ExecuteDatatable(sqlText, sql.Parameter("@ssq", Selected_SSQ), sql.Parameter("@pc", Current_PC));
		}
	}
}
