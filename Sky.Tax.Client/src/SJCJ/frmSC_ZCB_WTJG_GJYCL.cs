/*
 * Pairs a main-table view on sc_zcb_zb with a sub-table view on sc_zcb_wtjg_gjycl, below a toolbar
 * that holds a batch combo and a ZCBBH combo. InitializeComponent forwards the main view's
 * AfterNewData and both views' AfterDataStateChanged to virtual hooks, and lays everything out
 * through TwoViewLayout. Load initialises both views, then fills the batch list from both and the
 * ZCBBH list from the main view. Picking a batch moves both views through ViewToolbar.SetPC and
 * refills the ZCBBH list; picking a ZCBBH filters both views. oldPC and oldFilter carry
 * ViewToolbar's state between these calls by reference.
 */
using System;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Form with a main-table view and a sub-table view. The virtual On... hooks let derived forms
    /// add behaviour per view.
    /// </summary>
    public class frmSC_ZCB_WTJG_GJYCL : TaxModelForm
    {
        #region 填模块的全局变量、方法等。

        /// <summary>
        /// Protected, so subclasses query through the same helper. Each form instance creates its
        /// own.
        /// </summary>
        protected SqlHelper sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        private string GET_PC_SQL_FORMAT = null;
        private string GET_GLH_SQL_FORMAT = null;
        //老PC
        private string oldPC = string.Empty;
        //主表读模块标志
        private bool _flag_ZB = false;
        //副表读模块标志
        private bool _flag_FB = false;

        /// <summary>
        /// Defaults to ShouJiao unless it is reassigned.
        /// </summary>
        private TaxationType TAXATION_TYPE = TaxationType.ShouJiao;

        /// <summary>
        /// Goods code object shared by this form and its subclasses.
        /// </summary>
        protected Dm_spdm _c_spdm = new Dm_spdm();

        /// <summary>
        /// Starts as null rather than empty. Both combo handlers pass it to ViewToolbar by
        /// reference, so ViewToolbar receives null until a call stores a value.
        /// </summary>
        private string oldFilter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip skyToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPC;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelZCBBH;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxZCBBH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Main-table view. The _ZB hooks belong to it.
        /// </summary>
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlZB;
        /// <summary>
        /// Sub-table view. The _FB hooks belong to it.
        /// </summary>
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlFB;

        #endregion

        #region 窗体初始化

        public frmSC_ZCB_WTJG_GJYCL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 工具栏在上,主表(PhileCtrlZB)与副表(PhileCtrlFB)两个录入控件上下排列
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelPC = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPC = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelZCBBH = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxZCBBH = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.PhileCtrlZB = new Sky.Tax.UIControls.DataViewControl();
            this.PhileCtrlFB = new Sky.Tax.UIControls.DataViewControl();
            this.toolStripLabelPC.Text = "批次";
            this.toolStripLabelZCBBH.Text = "ZCBBH";
            this.PhileCtrlZB.Name = "PhileCtrlZB";
            this.PhileCtrlZB.AfterNewData += delegate(object sender, DataRowEventArgs e) { OnAfterNewData_ZB(e); };
            this.PhileCtrlZB.AfterDataStateChanged += delegate(object sender, DataStateChangedEventArgs e) { OnAfterDataStateChanged_ZB(e); };
            this.PhileCtrlFB.Name = "PhileCtrlFB";
            this.PhileCtrlFB.AfterDataStateChanged += delegate(object sender, DataStateChangedEventArgs e) { OnAfterDataStateChanged_FB(e); };
            this.toolStripComboBoxPC.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxPC_SelectedIndexChanged);
            this.toolStripComboBoxZCBBH.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxZCBBH_SelectedIndexChanged);
            this.Name = "frmSC_ZCB_WTJG_GJYCL";
            this.Load += new EventHandler(this.frmSC_ZCB_WTJG_GJYCL_Load);
            TwoViewLayout.Lay(this, this.skyToolStrip, new System.Windows.Forms.ToolStripItem[] {
                this.toolStripLabelPC, this.toolStripComboBoxPC, this.toolStripSeparator1,
                this.toolStripLabelZCBBH, this.toolStripComboBoxZCBBH, this.toolStripSeparator2, this.toolStripSeparator3 },
                this.PhileCtrlZB, this.PhileCtrlFB);
        }

        /// <summary>
        /// 主表录入控件用 frmSC_ZCB_ZB 的表 sc_zcb_zb,副表录入控件用本窗体的表 sc_zcb_wtjg_gjycl
        /// </summary>
        private void frmSC_ZCB_WTJG_GJYCL_Load(object sender, EventArgs e)
        {
            // The main view is bound to sc_zcb_zb and the sub view to this form's own table. Both
            // are initialised before the toolbar fill that takes them as arguments.
            PhileCtrlZB.Initial("sc_zcb_zb", Perm as TaxPerm, this);
            PhileCtrlFB.Initial("sc_zcb_wtjg_gjycl", Perm as TaxPerm, this);
            // The batch list is filled with both views passed, so one choice can drive main and
            // sub rows together.
            ViewToolbar.FillPC(toolStripComboBoxPC, PhileCtrlZB, PhileCtrlFB);
            // ZCBBH values come only from the main view's zcbbh column.
            ViewToolbar.FillValues(toolStripComboBoxZCBBH, PhileCtrlZB, "zcbbh");
        }

        #endregion

        #region 填模块的读取显示

        #endregion

        #region 事件方法

        /// <summary>
        /// 选定批次:主表、副表都显示这一批次,ZCBBH 随之重填
        /// </summary>
        private void toolStripComboBoxPC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ZCBBH combo and its column zcbbh go along with both views, so the ZCBBH list can
            // be refilled for the new batch.
            ViewToolbar.SetPC(ref oldPC, ref oldFilter, toolStripComboBoxPC, toolStripComboBoxZCBBH, "zcbbh", PhileCtrlZB, PhileCtrlFB);
        }

        /// <summary>
        /// 选定 ZCBBH:主表与副表只列出这一编号的记录(空为全部)
        /// </summary>
        private void toolStripComboBoxZCBBH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both views receive the same zcbbh filter, so main rows and sub rows narrow together.
            ViewToolbar.SetFilter(ref oldFilter, ViewToolbar.Filter("zcbbh", toolStripComboBoxZCBBH.Text), PhileCtrlZB, PhileCtrlFB);
        }
        /// <summary>
        /// 在控件初始化处理
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnInitialingControl_JH(InitialingControlEventArgs e)
        {
        }

        /// <summary>
        /// 在新建数据
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterNewData_ZB(DataRowEventArgs e)
        {

        }

        /// <summary>
        /// 在新建数据
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterNewData_JH(DataRowEventArgs e)
        {
        }

        /// <summary>
        /// 在主表数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_ZB(DataStateChangedEventArgs e)
        {

        }

        /// <summary>
        /// 在发表数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_FB(DataStateChangedEventArgs e)
        {

        }


        /// <summary>
        /// 在验证完成后，显示验证结果之前触发。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnBeforeShowValidateResult_JH(AfterDataValidateEventArgs e)
        {

        }

        #endregion
    }
}
