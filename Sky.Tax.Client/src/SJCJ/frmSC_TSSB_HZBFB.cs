/*
 * A FrmDataView form whose constructor creates, names and adds one date or text control per
 * column.
 */
namespace Sky.Tax.Client.SJCJ
{
    public partial class frmSC_TSSB_HZBFB : FrmDataView
    {
        public frmSC_TSSB_HZBFB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 录入控件:基类的录入区按列说明排列、绑定与校验
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctr_sc_tssb_hzbfb__sk_ssq_jsrq = new Sky.Tax.UIControls.DateTimePicker();
            this.ctr_sc_tssb_hzbfb__sk_ssq_qsrq = new Sky.Tax.UIControls.DateTimePicker();
            this.ctr_sc_tssb_hzbfb__dzbq_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__dzbq_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__dzqq_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__dzqq_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_gjys_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_gjys_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ckfp_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ckfp_cke = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ckbgd_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__dlckzm_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__shhxd_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__yqshzm_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__qtpz_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_htdjz_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_ht_fs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_skpz_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljglj_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljglj_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljgsc_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljgsc_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljghx_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljghx_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljg_bsjk_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljg_bsjk_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljg_gnms_fs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljg_gnms_jls = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jljgjke = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__jkbgd_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__dljkbgd_zs = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__dq_shytse = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__dq_shytse_lj = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__sbrq = new Sky.Tax.UIControls.DateTimePicker();
            this.ctr_sc_tssb_hzbfb__sbny = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__pc = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__bz = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__hgqymc = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__hgqydm = new Sky.Tax.UIControls.TextBox();
            this.ctr_sc_tssb_hzbfb__nsrsbh = new Sky.Tax.UIControls.TextBox();
            this.SuspendLayout();
            this.ctr_sc_tssb_hzbfb__sk_ssq_jsrq.Name = "ctr_sc_tssb_hzbfb__sk_ssq_jsrq";
            this.ctr_sc_tssb_hzbfb__sk_ssq_qsrq.Name = "ctr_sc_tssb_hzbfb__sk_ssq_qsrq";
            this.ctr_sc_tssb_hzbfb__dzbq_zs.Name = "ctr_sc_tssb_hzbfb__dzbq_zs";
            this.ctr_sc_tssb_hzbfb__dzbq_jls.Name = "ctr_sc_tssb_hzbfb__dzbq_jls";
            this.ctr_sc_tssb_hzbfb__dzqq_zs.Name = "ctr_sc_tssb_hzbfb__dzqq_zs";
            this.ctr_sc_tssb_hzbfb__dzqq_jls.Name = "ctr_sc_tssb_hzbfb__dzqq_jls";
            this.ctr_sc_tssb_hzbfb__ysfw_gjys_zs.Name = "ctr_sc_tssb_hzbfb__ysfw_gjys_zs";
            this.ctr_sc_tssb_hzbfb__ysfw_gjys_jls.Name = "ctr_sc_tssb_hzbfb__ysfw_gjys_jls";
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_zs.Name = "ctr_sc_tssb_hzbfb__ysfw_yfsj_zs";
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_jls.Name = "ctr_sc_tssb_hzbfb__ysfw_yfsj_jls";
            this.ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_zs.Name = "ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_zs";
            this.ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_jls.Name = "ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_jls";
            this.ctr_sc_tssb_hzbfb__ckfp_zs.Name = "ctr_sc_tssb_hzbfb__ckfp_zs";
            this.ctr_sc_tssb_hzbfb__ckfp_cke.Name = "ctr_sc_tssb_hzbfb__ckfp_cke";
            this.ctr_sc_tssb_hzbfb__ckbgd_zs.Name = "ctr_sc_tssb_hzbfb__ckbgd_zs";
            this.ctr_sc_tssb_hzbfb__dlckzm_zs.Name = "ctr_sc_tssb_hzbfb__dlckzm_zs";
            this.ctr_sc_tssb_hzbfb__shhxd_zs.Name = "ctr_sc_tssb_hzbfb__shhxd_zs";
            this.ctr_sc_tssb_hzbfb__yqshzm_zs.Name = "ctr_sc_tssb_hzbfb__yqshzm_zs";
            this.ctr_sc_tssb_hzbfb__qtpz_zs.Name = "ctr_sc_tssb_hzbfb__qtpz_zs";
            this.ctr_sc_tssb_hzbfb__ysfw_htdjz_zs.Name = "ctr_sc_tssb_hzbfb__ysfw_htdjz_zs";
            this.ctr_sc_tssb_hzbfb__ysfw_ht_fs.Name = "ctr_sc_tssb_hzbfb__ysfw_ht_fs";
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs.Name = "ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs";
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_skpz_zs.Name = "ctr_sc_tssb_hzbfb__ysfw_yfsj_skpz_zs";
            this.ctr_sc_tssb_hzbfb__jljglj_zs.Name = "ctr_sc_tssb_hzbfb__jljglj_zs";
            this.ctr_sc_tssb_hzbfb__jljglj_jls.Name = "ctr_sc_tssb_hzbfb__jljglj_jls";
            this.ctr_sc_tssb_hzbfb__jljgsc_zs.Name = "ctr_sc_tssb_hzbfb__jljgsc_zs";
            this.ctr_sc_tssb_hzbfb__jljgsc_jls.Name = "ctr_sc_tssb_hzbfb__jljgsc_jls";
            this.ctr_sc_tssb_hzbfb__jljghx_zs.Name = "ctr_sc_tssb_hzbfb__jljghx_zs";
            this.ctr_sc_tssb_hzbfb__jljghx_jls.Name = "ctr_sc_tssb_hzbfb__jljghx_jls";
            this.ctr_sc_tssb_hzbfb__jljg_bsjk_zs.Name = "ctr_sc_tssb_hzbfb__jljg_bsjk_zs";
            this.ctr_sc_tssb_hzbfb__jljg_bsjk_jls.Name = "ctr_sc_tssb_hzbfb__jljg_bsjk_jls";
            this.ctr_sc_tssb_hzbfb__jljg_gnms_fs.Name = "ctr_sc_tssb_hzbfb__jljg_gnms_fs";
            this.ctr_sc_tssb_hzbfb__jljg_gnms_jls.Name = "ctr_sc_tssb_hzbfb__jljg_gnms_jls";
            this.ctr_sc_tssb_hzbfb__jljgjke.Name = "ctr_sc_tssb_hzbfb__jljgjke";
            this.ctr_sc_tssb_hzbfb__jkbgd_zs.Name = "ctr_sc_tssb_hzbfb__jkbgd_zs";
            this.ctr_sc_tssb_hzbfb__dljkbgd_zs.Name = "ctr_sc_tssb_hzbfb__dljkbgd_zs";
            this.ctr_sc_tssb_hzbfb__dq_shytse.Name = "ctr_sc_tssb_hzbfb__dq_shytse";
            this.ctr_sc_tssb_hzbfb__dq_shytse_lj.Name = "ctr_sc_tssb_hzbfb__dq_shytse_lj";
            this.ctr_sc_tssb_hzbfb__sbrq.Name = "ctr_sc_tssb_hzbfb__sbrq";
            this.ctr_sc_tssb_hzbfb__sbny.Name = "ctr_sc_tssb_hzbfb__sbny";
            this.ctr_sc_tssb_hzbfb__pc.Name = "ctr_sc_tssb_hzbfb__pc";
            this.ctr_sc_tssb_hzbfb__bz.Name = "ctr_sc_tssb_hzbfb__bz";
            this.ctr_sc_tssb_hzbfb__hgqymc.Name = "ctr_sc_tssb_hzbfb__hgqymc";
            this.ctr_sc_tssb_hzbfb__hgqydm.Name = "ctr_sc_tssb_hzbfb__hgqydm";
            this.ctr_sc_tssb_hzbfb__nsrsbh.Name = "ctr_sc_tssb_hzbfb__nsrsbh";
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ctr_sc_tssb_hzbfb__sk_ssq_jsrq,
                this.ctr_sc_tssb_hzbfb__sk_ssq_qsrq,
                this.ctr_sc_tssb_hzbfb__dzbq_zs,
                this.ctr_sc_tssb_hzbfb__dzbq_jls,
                this.ctr_sc_tssb_hzbfb__dzqq_zs,
                this.ctr_sc_tssb_hzbfb__dzqq_jls,
                this.ctr_sc_tssb_hzbfb__ysfw_gjys_zs,
                this.ctr_sc_tssb_hzbfb__ysfw_gjys_jls,
                this.ctr_sc_tssb_hzbfb__ysfw_yfsj_zs,
                this.ctr_sc_tssb_hzbfb__ysfw_yfsj_jls,
                this.ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_zs,
                this.ctr_sc_tssb_hzbfb__ysfw_yfsjsqmx_jls,
                this.ctr_sc_tssb_hzbfb__ckfp_zs,
                this.ctr_sc_tssb_hzbfb__ckfp_cke,
                this.ctr_sc_tssb_hzbfb__ckbgd_zs,
                this.ctr_sc_tssb_hzbfb__dlckzm_zs,
                this.ctr_sc_tssb_hzbfb__shhxd_zs,
                this.ctr_sc_tssb_hzbfb__yqshzm_zs,
                this.ctr_sc_tssb_hzbfb__qtpz_zs,
                this.ctr_sc_tssb_hzbfb__ysfw_htdjz_zs,
                this.ctr_sc_tssb_hzbfb__ysfw_ht_fs,
                this.ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs,
                this.ctr_sc_tssb_hzbfb__ysfw_yfsj_skpz_zs,
                this.ctr_sc_tssb_hzbfb__jljglj_zs,
                this.ctr_sc_tssb_hzbfb__jljglj_jls,
                this.ctr_sc_tssb_hzbfb__jljgsc_zs,
                this.ctr_sc_tssb_hzbfb__jljgsc_jls,
                this.ctr_sc_tssb_hzbfb__jljghx_zs,
                this.ctr_sc_tssb_hzbfb__jljghx_jls,
                this.ctr_sc_tssb_hzbfb__jljg_bsjk_zs,
                this.ctr_sc_tssb_hzbfb__jljg_bsjk_jls,
                this.ctr_sc_tssb_hzbfb__jljg_gnms_fs,
                this.ctr_sc_tssb_hzbfb__jljg_gnms_jls,
                this.ctr_sc_tssb_hzbfb__jljgjke,
                this.ctr_sc_tssb_hzbfb__jkbgd_zs,
                this.ctr_sc_tssb_hzbfb__dljkbgd_zs,
                this.ctr_sc_tssb_hzbfb__dq_shytse,
                this.ctr_sc_tssb_hzbfb__dq_shytse_lj,
                this.ctr_sc_tssb_hzbfb__sbrq,
                this.ctr_sc_tssb_hzbfb__sbny,
                this.ctr_sc_tssb_hzbfb__pc,
                this.ctr_sc_tssb_hzbfb__bz,
                this.ctr_sc_tssb_hzbfb__hgqymc,
                this.ctr_sc_tssb_hzbfb__hgqydm,
                this.ctr_sc_tssb_hzbfb__nsrsbh });
            this.ResumeLayout(false);
        }
    }
}

