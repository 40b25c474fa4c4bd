using System;

namespace Sky.Tax.Client {
	/// <summary>
	/// 纳税调查:退税、单证申请、免抵退、出口退税情况各占一页,逐页查看
	/// </summary>
	public partial class FrmTaxSurvey {
		public FrmTaxSurvey() {
			InitializeComponent();
		}

		private void btn_tsqk_Click(object sender, EventArgs e) {
			tb_Survey.SelectedTab = tbp_dzsqqk;
		}

		private void btn_dzsqqk_Click(object sender, EventArgs e) {
			tb_Survey.SelectedTab = tbp_mdtqk;
		}

		private void btn_mdtqk_Click(object sender, EventArgs e) {
			tb_Survey.SelectedTab = tbp_cktsqk;
		}

		private void btn_cktsqk_Click(object sender, EventArgs e) {
			Close();
		}

		private void skyButton_Close_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
