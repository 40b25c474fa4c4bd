/*
 * Query view form that creates one named text or date control per summary-feedback column and adds
 * them to the form.
 */
namespace Sky.Tax.Client.SJCX
{
    public partial class frmWM_HZB_Query : FrmDataView
    {
        public frmWM_HZB_Query()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 录入控件:基类的录入区按列说明排列、绑定与校验
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctr_wm_tssb_hzb_fk__sbny = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__pc = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__nsrsbh = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__shrq = new Sky.Tax.UIControls.DateTimePicker();
            this.ctr_wm_tssb_hzb_fk__hgqydm = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__qymc = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__tslx = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__ckje = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__jhje = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__zzsytse = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__xfsytse = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__jljgdk = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__tzdkxfs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__stzzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__stxfs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__tzdkzzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__jzxqdkzzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__ckje_bn = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__zzsytse_bn = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__xfsytse_bn = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__stxfs_bn = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb_fk__jljgdk_bn = new Sky.Tax.UIControls.TextBox();
            this.SuspendLayout();
            this.ctr_wm_tssb_hzb_fk__sbny.Name = "ctr_wm_tssb_hzb_fk__sbny";
            this.ctr_wm_tssb_hzb_fk__pc.Name = "ctr_wm_tssb_hzb_fk__pc";
            this.ctr_wm_tssb_hzb_fk__nsrsbh.Name = "ctr_wm_tssb_hzb_fk__nsrsbh";
            this.ctr_wm_tssb_hzb_fk__shrq.Name = "ctr_wm_tssb_hzb_fk__shrq";
            this.ctr_wm_tssb_hzb_fk__hgqydm.Name = "ctr_wm_tssb_hzb_fk__hgqydm";
            this.ctr_wm_tssb_hzb_fk__qymc.Name = "ctr_wm_tssb_hzb_fk__qymc";
            this.ctr_wm_tssb_hzb_fk__tslx.Name = "ctr_wm_tssb_hzb_fk__tslx";
            this.ctr_wm_tssb_hzb_fk__ckje.Name = "ctr_wm_tssb_hzb_fk__ckje";
            this.ctr_wm_tssb_hzb_fk__jhje.Name = "ctr_wm_tssb_hzb_fk__jhje";
            this.ctr_wm_tssb_hzb_fk__zzsytse.Name = "ctr_wm_tssb_hzb_fk__zzsytse";
            this.ctr_wm_tssb_hzb_fk__xfsytse.Name = "ctr_wm_tssb_hzb_fk__xfsytse";
            this.ctr_wm_tssb_hzb_fk__jljgdk.Name = "ctr_wm_tssb_hzb_fk__jljgdk";
            this.ctr_wm_tssb_hzb_fk__tzdkxfs.Name = "ctr_wm_tssb_hzb_fk__tzdkxfs";
            this.ctr_wm_tssb_hzb_fk__stzzs.Name = "ctr_wm_tssb_hzb_fk__stzzs";
            this.ctr_wm_tssb_hzb_fk__stxfs.Name = "ctr_wm_tssb_hzb_fk__stxfs";
            this.ctr_wm_tssb_hzb_fk__tzdkzzs.Name = "ctr_wm_tssb_hzb_fk__tzdkzzs";
            this.ctr_wm_tssb_hzb_fk__jzxqdkzzs.Name = "ctr_wm_tssb_hzb_fk__jzxqdkzzs";
            this.ctr_wm_tssb_hzb_fk__ckje_bn.Name = "ctr_wm_tssb_hzb_fk__ckje_bn";
            this.ctr_wm_tssb_hzb_fk__zzsytse_bn.Name = "ctr_wm_tssb_hzb_fk__zzsytse_bn";
            this.ctr_wm_tssb_hzb_fk__xfsytse_bn.Name = "ctr_wm_tssb_hzb_fk__xfsytse_bn";
            this.ctr_wm_tssb_hzb_fk__stxfs_bn.Name = "ctr_wm_tssb_hzb_fk__stxfs_bn";
            this.ctr_wm_tssb_hzb_fk__jljgdk_bn.Name = "ctr_wm_tssb_hzb_fk__jljgdk_bn";
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ctr_wm_tssb_hzb_fk__sbny,
                this.ctr_wm_tssb_hzb_fk__pc,
                this.ctr_wm_tssb_hzb_fk__nsrsbh,
                this.ctr_wm_tssb_hzb_fk__shrq,
                this.ctr_wm_tssb_hzb_fk__hgqydm,
                this.ctr_wm_tssb_hzb_fk__qymc,
                this.ctr_wm_tssb_hzb_fk__tslx,
                this.ctr_wm_tssb_hzb_fk__ckje,
                this.ctr_wm_tssb_hzb_fk__jhje,
                this.ctr_wm_tssb_hzb_fk__zzsytse,
                this.ctr_wm_tssb_hzb_fk__xfsytse,
                this.ctr_wm_tssb_hzb_fk__jljgdk,
                this.ctr_wm_tssb_hzb_fk__tzdkxfs,
                this.ctr_wm_tssb_hzb_fk__stzzs,
                this.ctr_wm_tssb_hzb_fk__stxfs,
                this.ctr_wm_tssb_hzb_fk__tzdkzzs,
                this.ctr_wm_tssb_hzb_fk__jzxqdkzzs,
                this.ctr_wm_tssb_hzb_fk__ckje_bn,
                this.ctr_wm_tssb_hzb_fk__zzsytse_bn,
                this.ctr_wm_tssb_hzb_fk__xfsytse_bn,
                this.ctr_wm_tssb_hzb_fk__stxfs_bn,
                this.ctr_wm_tssb_hzb_fk__jljgdk_bn });
            this.ResumeLayout(false);
        }
    }
}

