using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Framework.MessageBus;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client {
	/// <summary>
	/// 纳税调查
	/// </summary>
	/// <version>1.0</version>
	public partial class FrmTaxSurvey : Sky.Tax.RunTime.UI.TaxForm {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl tb_Survey;

		private System.Windows.Forms.TabPage tbp_ytsqk;

		private System.Windows.Forms.TabPage tbp_dzsqqk;

		private System.Windows.Forms.PictureBox pic_ytsqk;

		private System.Windows.Forms.Panel pan_tsqk;

		private System.Windows.Forms.Panel pan_dzsqqk;

		private System.Windows.Forms.PictureBox pic_dzsqqk;

		private System.Windows.Forms.Button btn_tsqk;

		private System.Windows.Forms.Button btn_dzsqqk;

		private System.Windows.Forms.TabPage tbp_mdtqk;

		private System.Windows.Forms.PictureBox pic_mdtqk;

		private System.Windows.Forms.Panel pan_mdtqk;

		private System.Windows.Forms.Button btn_mdtqk;

		private System.Windows.Forms.Panel skyPanel2;

		private System.Windows.Forms.Button skyButton3;

		private System.Windows.Forms.TabPage tbp_cktsqk;

		private System.Windows.Forms.PictureBox pic_cktsqk;

		private System.Windows.Forms.Panel pan_cktsqk;

		private System.Windows.Forms.Button btn_cktsqk;

		private Sky.Tax.RunTime.DataStateItem DATA_STATUS;
    }
}
