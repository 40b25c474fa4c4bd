using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCJ
{
	/// <summary>
	/// 退税申报一览表_分部
	/// </summary>
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_TSSB_HZBFB : FrmDataView
	{
		private System.ComponentModel.IContainer components = null;

		private Sky.Tax.UIControls.DateTimePicker ctr_sc_tssb_hzbfb__sk_ssq_jsrq;

		private Sky.Tax.UIControls.DateTimePicker ctr_sc_tssb_hzbfb__sk_ssq_qsrq;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dzbq_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dzbq_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dzqq_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dzqq_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_gjys_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_gjys_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_yfsj_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_yfsj_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ckfp_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ckfp_cke;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ckbgd_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dlckzm_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__shhxd_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__yqshzm_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__qtpz_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_htdjz_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_ht_fs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__ysfw_yfsj_skpz_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljglj_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljglj_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljgsc_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljgsc_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljghx_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljghx_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljg_bsjk_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljg_bsjk_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljg_gnms_fs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljg_gnms_jls;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jljgjke;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__jkbgd_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dljkbgd_zs;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dq_shytse;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__dq_shytse_lj;

		private Sky.Tax.UIControls.DateTimePicker ctr_sc_tssb_hzbfb__sbrq;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__sbny;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__pc;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__bz;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__hgqymc;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__hgqydm;

		private Sky.Tax.UIControls.TextBox ctr_sc_tssb_hzbfb__nsrsbh;

		private System.Windows.Forms.ToolStripButton buttonCompute;
    }
}
