using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCX {
	public partial class frmWM_HZB_Query : FrmDataView {
		private System.ComponentModel.IContainer components = null;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__sbny;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__pc;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__nsrsbh;

		private Sky.Tax.UIControls.DateTimePicker ctr_wm_tssb_hzb_fk__shrq;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__hgqydm;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__qymc;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__tslx;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__ckje;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__jhje;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__zzsytse;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__xfsytse;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__jljgdk;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__tzdkxfs;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__stzzs;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__stxfs;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__tzdkzzs;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__jzxqdkzzs;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__ckje_bn;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__zzsytse_bn;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__xfsytse_bn;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__stxfs_bn;

		private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb_fk__jljgdk_bn;
    }
}
