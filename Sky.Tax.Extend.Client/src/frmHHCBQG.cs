/*
 * Supplies frmSBSJZC's data query for an exchange cost check of the current SBNY and PC. Each
 * ckbgd group of glh and spdm gets its mylaj total, the jsje total of jkbgd rows with the same
 * glh, spdm and sbny, and their ratio.
 */
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Client.SJZL;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.ImportHandler;
using Sky.Tax.RunTime;

namespace Sky.Tax.Extend.Client {
	public partial class frmHHCBQG : frmSBSJZC {
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds only the designer controls. The frmSBSJZC constructor has already run by then.
		/// </summary>
		public frmHHCBQG() {
			InitializeComponent();
        }

		private void InitializeComponent() {
			this.Name = "frmHHCBQG";
			this.Text = "换汇成本检查";
		}

		/// <summary>
		/// 所选批次按关联号与商品代码的换汇成本(进货计税金额 / 美元离岸价),供逐项检查
		/// </summary>
		protected override System.Data.DataTable QueryData() {
			Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
			// 1.0 * makes the division non-integer; jsje 6800 over mylaj 1000 gives 6.8, rounded
			// to four places.
			return sql.ExecuteDatatable("select c.glh 关联号, c.spdm 商品代码, sum(c.mylaj) 美元离岸价, "
				+ "(select sum(j.jsje) from jkbgd j where j.glh = c.glh and j.spdm = c.spdm and j.sbny = c.sbny) 进货计税金额, "
				+ "round(1.0 * (select sum(j.jsje) from jkbgd j where j.glh = c.glh and j.spdm = c.spdm and j.sbny = c.sbny) / sum(c.mylaj), 4) 换汇成本 "
				+ "from ckbgd c where c.sbny = @sbny and c.pc = @pc group by c.glh, c.spdm order by c.glh, c.spdm", sql.Parameter("@sbny", SBNY), sql.Parameter("@pc", PC));
		}
	}
}
