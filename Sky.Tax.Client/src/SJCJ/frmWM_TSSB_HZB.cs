/*
 * Defines a maximized data-entry form, built on the shared data-view base, that creates
 * thirty-three text boxes and a toolbar button, sets each text box's Name to its own field name,
 * and adds the text boxes to its Controls. The constructor takes a SQL helper first, then
 * maximizes the window, then builds the controls. A static constructor runs a startup call once
 * before any of that.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.UIControls;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.Client.SysConfigs;
using Sky.Tax.Model;
using Sky.Tax.Client.SJCJ;
namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Every text box's Name string is identical to its field name, and all of them share the
    /// ctr_wm_tssb_hzb__ prefix.
    /// </summary>
    public class frmWM_TSSB_HZB : FrmDataView
    {
        
        /// <summary>
        /// Helper taken from SqlHelper.Instance(), which makes a new one for each call, so each form
        /// has its own.
        /// </summary>
        SqlHelper SqlHelper;
        public frmWM_TSSB_HZB()
        {
            // The helper is assigned before InitializeComponent, so it already exists while the
            // controls are built.
            SqlHelper = SqlHelper.Instance();
            this.WindowState = FormWindowState.Maximized;
            InitializeComponent();
        }

        /// <summary>
        /// Creates the toolbar button and the bound text boxes and puts the text boxes on the form;
        /// the base view moves them into its entry area, places and binds them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCompute = new System.Windows.Forms.ToolStripButton();
            this.ctr_wm_tssb_hzb__pc = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckmxsbzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckmxsbjls = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckxse_my = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckyqshzmzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckfpzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__dlckzmzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckqtpzzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__zyspzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__qtpzzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__zjhje = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__zjhse = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__zjhzzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__zjhxfs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__bysbtse = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__bysbzzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__bcsbzlce = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__jhmxsbzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__jhmxsbjls = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__zzsfpzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__bnxfstse = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__bnzzstse = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckbgdzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__ckhxdzs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__bysbxfs = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__sbny = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__qymc = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__nsrsbh = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__hgqydm = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__bz = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__sbbh = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__blzd3 = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__blzd4 = new Sky.Tax.UIControls.TextBox();
            this.ctr_wm_tssb_hzb__pc.Name = "ctr_wm_tssb_hzb__pc";
            this.ctr_wm_tssb_hzb__ckmxsbzs.Name = "ctr_wm_tssb_hzb__ckmxsbzs";
            this.ctr_wm_tssb_hzb__ckmxsbjls.Name = "ctr_wm_tssb_hzb__ckmxsbjls";
            this.ctr_wm_tssb_hzb__ckxse_my.Name = "ctr_wm_tssb_hzb__ckxse_my";
            this.ctr_wm_tssb_hzb__ckyqshzmzs.Name = "ctr_wm_tssb_hzb__ckyqshzmzs";
            this.ctr_wm_tssb_hzb__ckfpzs.Name = "ctr_wm_tssb_hzb__ckfpzs";
            this.ctr_wm_tssb_hzb__dlckzmzs.Name = "ctr_wm_tssb_hzb__dlckzmzs";
            this.ctr_wm_tssb_hzb__ckqtpzzs.Name = "ctr_wm_tssb_hzb__ckqtpzzs";
            this.ctr_wm_tssb_hzb__zyspzs.Name = "ctr_wm_tssb_hzb__zyspzs";
            this.ctr_wm_tssb_hzb__qtpzzs.Name = "ctr_wm_tssb_hzb__qtpzzs";
            this.ctr_wm_tssb_hzb__zjhje.Name = "ctr_wm_tssb_hzb__zjhje";
            this.ctr_wm_tssb_hzb__zjhse.Name = "ctr_wm_tssb_hzb__zjhse";
            this.ctr_wm_tssb_hzb__zjhzzs.Name = "ctr_wm_tssb_hzb__zjhzzs";
            this.ctr_wm_tssb_hzb__zjhxfs.Name = "ctr_wm_tssb_hzb__zjhxfs";
            this.ctr_wm_tssb_hzb__bysbtse.Name = "ctr_wm_tssb_hzb__bysbtse";
            this.ctr_wm_tssb_hzb__bysbzzs.Name = "ctr_wm_tssb_hzb__bysbzzs";
            this.ctr_wm_tssb_hzb__bcsbzlce.Name = "ctr_wm_tssb_hzb__bcsbzlce";
            this.ctr_wm_tssb_hzb__jhmxsbzs.Name = "ctr_wm_tssb_hzb__jhmxsbzs";
            this.ctr_wm_tssb_hzb__jhmxsbjls.Name = "ctr_wm_tssb_hzb__jhmxsbjls";
            this.ctr_wm_tssb_hzb__zzsfpzs.Name = "ctr_wm_tssb_hzb__zzsfpzs";
            this.ctr_wm_tssb_hzb__bnxfstse.Name = "ctr_wm_tssb_hzb__bnxfstse";
            this.ctr_wm_tssb_hzb__bnzzstse.Name = "ctr_wm_tssb_hzb__bnzzstse";
            this.ctr_wm_tssb_hzb__ckbgdzs.Name = "ctr_wm_tssb_hzb__ckbgdzs";
            this.ctr_wm_tssb_hzb__ckhxdzs.Name = "ctr_wm_tssb_hzb__ckhxdzs";
            this.ctr_wm_tssb_hzb__bysbxfs.Name = "ctr_wm_tssb_hzb__bysbxfs";
            this.ctr_wm_tssb_hzb__sbny.Name = "ctr_wm_tssb_hzb__sbny";
            this.ctr_wm_tssb_hzb__qymc.Name = "ctr_wm_tssb_hzb__qymc";
            this.ctr_wm_tssb_hzb__nsrsbh.Name = "ctr_wm_tssb_hzb__nsrsbh";
            this.ctr_wm_tssb_hzb__hgqydm.Name = "ctr_wm_tssb_hzb__hgqydm";
            this.ctr_wm_tssb_hzb__bz.Name = "ctr_wm_tssb_hzb__bz";
            this.ctr_wm_tssb_hzb__sbbh.Name = "ctr_wm_tssb_hzb__sbbh";
            this.ctr_wm_tssb_hzb__blzd3.Name = "ctr_wm_tssb_hzb__blzd3";
            this.ctr_wm_tssb_hzb__blzd4.Name = "ctr_wm_tssb_hzb__blzd4";
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ctr_wm_tssb_hzb__pc,
                this.ctr_wm_tssb_hzb__ckmxsbzs,
                this.ctr_wm_tssb_hzb__ckmxsbjls,
                this.ctr_wm_tssb_hzb__ckxse_my,
                this.ctr_wm_tssb_hzb__ckyqshzmzs,
                this.ctr_wm_tssb_hzb__ckfpzs,
                this.ctr_wm_tssb_hzb__dlckzmzs,
                this.ctr_wm_tssb_hzb__ckqtpzzs,
                this.ctr_wm_tssb_hzb__zyspzs,
                this.ctr_wm_tssb_hzb__qtpzzs,
                this.ctr_wm_tssb_hzb__zjhje,
                this.ctr_wm_tssb_hzb__zjhse,
                this.ctr_wm_tssb_hzb__zjhzzs,
                this.ctr_wm_tssb_hzb__zjhxfs,
                this.ctr_wm_tssb_hzb__bysbtse,
                this.ctr_wm_tssb_hzb__bysbzzs,
                this.ctr_wm_tssb_hzb__bcsbzlce,
                this.ctr_wm_tssb_hzb__jhmxsbzs,
                this.ctr_wm_tssb_hzb__jhmxsbjls,
                this.ctr_wm_tssb_hzb__zzsfpzs,
                this.ctr_wm_tssb_hzb__bnxfstse,
                this.ctr_wm_tssb_hzb__bnzzstse,
                this.ctr_wm_tssb_hzb__ckbgdzs,
                this.ctr_wm_tssb_hzb__ckhxdzs,
                this.ctr_wm_tssb_hzb__bysbxfs,
                this.ctr_wm_tssb_hzb__sbny,
                this.ctr_wm_tssb_hzb__qymc,
                this.ctr_wm_tssb_hzb__nsrsbh,
                this.ctr_wm_tssb_hzb__hgqydm,
                this.ctr_wm_tssb_hzb__bz,
                this.ctr_wm_tssb_hzb__sbbh,
                this.ctr_wm_tssb_hzb__blzd3,
                this.ctr_wm_tssb_hzb__blzd4 });
        }

        /// <summary>
        /// C# runs this static constructor once per type, before the first instance is created or a
        /// static member is used, so the startup call comes before every instance constructor body.
        /// </summary>
        static frmWM_TSSB_HZB()
        {
            ElberexCopyRight.Startup();
        }
        /// <summary>
        /// Toolbar button created alongside the text boxes; it is not among the controls passed to
        /// AddRange.
        /// </summary>
        private System.Windows.Forms.ToolStripButton buttonCompute;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One field per text box, thirty-three in all, listed in the same order as their creation,
        /// naming and AddRange entries.
        /// </summary>
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__pc;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckmxsbzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckmxsbjls;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckxse_my;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckyqshzmzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckfpzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__dlckzmzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckqtpzzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__zyspzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__qtpzzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__zjhje;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__zjhse;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__zjhzzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__zjhxfs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__bysbtse;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__bysbzzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__bcsbzlce;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__jhmxsbzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__jhmxsbjls;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__zzsfpzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__bnxfstse;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__bnzzstse;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckbgdzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__ckhxdzs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__bysbxfs;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__sbny;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__qymc;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__nsrsbh;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__hgqydm;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__bz;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__sbbh;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__blzd3;
        private Sky.Tax.UIControls.TextBox ctr_wm_tssb_hzb__blzd4;
    }
}
