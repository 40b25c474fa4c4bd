using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_HZBFB_SUB : TaxModelForm
    {
        #region
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.Label lblCurrentPc;
        private System.Windows.Forms.Label lblCurrentSbny;
        private System.Windows.Forms.Panel pnlSplit0;
        private MyTextBox txtCurrentSbny;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private MyTextBox ctr_sc_tssb_hzbfb__sqjz_bydkdje;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__sqjz_bydkdje;
        private System.Windows.Forms.Button skybtn_exit;
        private MyTextBox ctr_sc_tssb_hzb__blzd3;
        private MyTextBox ctr_sc_tssb_hzb__blzd2;
        private MyTextBox ctr_sc_tssb_hzb__blzd1;
        private MyTextBox ctr_sc_tssb_hzb__bz;
        private MyTextBox ctr_sc_tssb_hzbfb__blzd4;
        private MyTextBox ctr_sc_tssb_hzb__blzd4;
        private MyTextBox ctr_sc_tssb_hzbfb__blzd3;
        private MyTextBox ctr_sc_tssb_hzbfb__bz;
        private MyTextBox ctr_sc_tssb_hzbfb__blzd1;
        private MyTextBox ctr_sc_tssb_hzbfb__qtpz_zs;
        private MyTextBox ctr_sc_tssb_hzbfb__blzd2;
        private System.Windows.Forms.Label lab_sc_tssb_hzb__blzd4;
        private System.Windows.Forms.Label lab_sc_tssb_hzb__blzd3;
        private System.Windows.Forms.Label lab_sc_tssb_hzb__blzd2;
        private System.Windows.Forms.Label lab_sc_tssb_hzb__blzd1;
        private System.Windows.Forms.Label lab_sc_tssb_hzb__bz;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__blzd4;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__blzd3;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__blzd2;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__blzd1;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__bz;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__qtpz_zs;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Button skybtn_save;
        private System.Windows.Forms.Button skybtn_cancel;
        private System.Windows.Forms.ComboBox combCurrentPc;
        private System.Windows.Forms.Label skyLabel_msg;

        private MyTextBox ctr_sc_tssb_hzbfb__ysfw_htdjz_zs;
        private MyTextBox ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__ysfw_htdjz_zs;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__ysfw_yfsj_fp_zs;
        private MyTextBox ctr_sc_tssb_hzbfb__dljkbgd_zs;
        private MyTextBox ctr_sc_tssb_hzbfb__dq_shytse;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__dq_shytse;
        private System.Windows.Forms.Label lab_sc_tssb_hzbfb__dljkbgd_zs;
        private System.Windows.Forms.Panel panel1;
        private MyTextBox ctr_sc_tssb_hzbfb__sqjz_mdtdje;
        private System.Windows.Forms.Label label1;
        private MyTextBox myTextBox8;
        private MyTextBox myTextBox7;
        private MyTextBox myTextBox6;
        private MyTextBox myTextBox5;
        private MyTextBox myTextBox4;
        private MyTextBox myTextBox3;
        private MyTextBox myTextBox2;
        private MyTextBox myTextBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private SqlHelper SqlHelper;

        /// <summary>
        /// Where condition and year held for the current edit.
        /// </summary>
        private string _where;
        private string _ssnd;
        private TransactContentType _transactType;

        /// <summary>
        /// Reads the batch combo text, so it is empty until a batch is chosen.
        /// </summary>
        public string CurrentPC
        {
            get
            {
                return this.combCurrentPc.Text;
            }
        }
        #endregion

        /// <summary>
        /// 退税申报一览表(分部)当前批次的补录内容:sc_tssb_hzbfb 与 sc_tssb_hzb 两表各一行
        /// </summary>
        public frmSC_TSSB_HZBFB_SUB()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctr_sc_tssb_hzbfb__qtpz_zs = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__qtpz_zs" };
            this.ctr_sc_tssb_hzbfb__ysfw_htdjz_zs = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__ysfw_htdjz_zs" };
            this.ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs" };
            this.ctr_sc_tssb_hzbfb__dljkbgd_zs = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__dljkbgd_zs" };
            this.ctr_sc_tssb_hzbfb__dq_shytse = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__dq_shytse" };
            this.ctr_sc_tssb_hzbfb__sqjz_mdtdje = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__sqjz_mdtdje" };
            this.ctr_sc_tssb_hzbfb__sqjz_bydkdje = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__sqjz_bydkdje" };
            this.ctr_sc_tssb_hzbfb__bz = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__bz" };
            this.ctr_sc_tssb_hzbfb__blzd1 = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__blzd1" };
            this.ctr_sc_tssb_hzbfb__blzd2 = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__blzd2" };
            this.ctr_sc_tssb_hzbfb__blzd3 = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__blzd3" };
            this.ctr_sc_tssb_hzbfb__blzd4 = new MyTextBox { Name = "ctr_sc_tssb_hzbfb__blzd4" };
            this.ctr_sc_tssb_hzb__bz = new MyTextBox { Name = "ctr_sc_tssb_hzb__bz" };
            this.ctr_sc_tssb_hzb__blzd1 = new MyTextBox { Name = "ctr_sc_tssb_hzb__blzd1" };
            this.ctr_sc_tssb_hzb__blzd2 = new MyTextBox { Name = "ctr_sc_tssb_hzb__blzd2" };
            this.ctr_sc_tssb_hzb__blzd3 = new MyTextBox { Name = "ctr_sc_tssb_hzb__blzd3" };
            this.ctr_sc_tssb_hzb__blzd4 = new MyTextBox { Name = "ctr_sc_tssb_hzb__blzd4" };
            this.lab_sc_tssb_hzbfb__qtpz_zs = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__ysfw_htdjz_zs = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__ysfw_yfsj_fp_zs = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__dljkbgd_zs = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__dq_shytse = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__sqjz_bydkdje = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__bz = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__blzd1 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__blzd2 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__blzd3 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzbfb__blzd4 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzb__bz = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzb__blzd1 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzb__blzd2 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzb__blzd3 = new System.Windows.Forms.Label();
            this.lab_sc_tssb_hzb__blzd4 = new System.Windows.Forms.Label();
            this.myTextBox1 = new MyTextBox();
            this.myTextBox2 = new MyTextBox();
            this.myTextBox3 = new MyTextBox();
            this.myTextBox4 = new MyTextBox();
            this.myTextBox5 = new MyTextBox();
            this.myTextBox6 = new MyTextBox();
            this.myTextBox7 = new MyTextBox();
            this.myTextBox8 = new MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            int top = BatchRowEditor.LayFields(this.panel1, 8,
                this.lab_sc_tssb_hzbfb__qtpz_zs, this.ctr_sc_tssb_hzbfb__qtpz_zs, this.lab_sc_tssb_hzbfb__ysfw_htdjz_zs, this.ctr_sc_tssb_hzbfb__ysfw_htdjz_zs,
                this.lab_sc_tssb_hzbfb__ysfw_yfsj_fp_zs, this.ctr_sc_tssb_hzbfb__ysfw_yfsj_fp_zs, this.lab_sc_tssb_hzbfb__dljkbgd_zs, this.ctr_sc_tssb_hzbfb__dljkbgd_zs,
                this.lab_sc_tssb_hzbfb__dq_shytse, this.ctr_sc_tssb_hzbfb__dq_shytse, this.label1, this.ctr_sc_tssb_hzbfb__sqjz_mdtdje,
                this.lab_sc_tssb_hzbfb__sqjz_bydkdje, this.ctr_sc_tssb_hzbfb__sqjz_bydkdje, this.lab_sc_tssb_hzbfb__bz, this.ctr_sc_tssb_hzbfb__bz,
                this.lab_sc_tssb_hzbfb__blzd1, this.ctr_sc_tssb_hzbfb__blzd1, this.lab_sc_tssb_hzbfb__blzd2, this.ctr_sc_tssb_hzbfb__blzd2,
                this.lab_sc_tssb_hzbfb__blzd3, this.ctr_sc_tssb_hzbfb__blzd3, this.lab_sc_tssb_hzbfb__blzd4, this.ctr_sc_tssb_hzbfb__blzd4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = top;
            BatchRowEditor.LayFields(this.panel3, 8,
                this.lab_sc_tssb_hzb__bz, this.ctr_sc_tssb_hzb__bz, this.lab_sc_tssb_hzb__blzd1, this.ctr_sc_tssb_hzb__blzd1,
                this.lab_sc_tssb_hzb__blzd2, this.ctr_sc_tssb_hzb__blzd2, this.lab_sc_tssb_hzb__blzd3, this.ctr_sc_tssb_hzb__blzd3,
                this.lab_sc_tssb_hzb__blzd4, this.ctr_sc_tssb_hzb__blzd4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // myTextBox1-8 与 label2-9 不对应任何列:放在不显示的 panel2 中
            BatchRowEditor.LayFields(this.panel2, 8, this.label2, this.myTextBox1, this.label3, this.myTextBox2, this.label4, this.myTextBox3, this.label5, this.myTextBox4,
                this.label6, this.myTextBox5, this.label7, this.myTextBox6, this.label8, this.myTextBox7, this.label9, this.myTextBox8);
            this.panel2.Visible = false;
            this.skyGroupBox1.Controls.Add(this.panel3);
            this.skyGroupBox1.Controls.Add(this.panel2);
            this.skyGroupBox1.Controls.Add(this.panel1);
            BatchRowEditor.LayFrame(this, this.skyGroupBox1, out this.gbCondition, out this.lblCurrentSbny, out this.txtCurrentSbny, out this.lblCurrentPc, out this.combCurrentPc,
                out this.pnlSplit0, out this.skyPanel1, out this.skyLabel_msg, out this.skybtn_save, out this.skybtn_cancel, out this.skybtn_exit);
            System.EventHandler reload = delegate { BatchRowEditor.Load(SqlHelper, this, txtCurrentSbny.Text, CurrentPC, -1); skyLabel_msg.Text = ""; };
            this.combCurrentPc.SelectedIndexChanged += reload;
            this.skybtn_cancel.Click += reload;
            this.skybtn_save.Click += new System.EventHandler(this.skybtn_save_Click);
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Name = "frmSC_TSSB_HZBFB_SUB";
            this.Text = "退税申报一览表_分部补录";
            this.Load += new System.EventHandler(this.frmSC_TSSB_HZBFB_SUB_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前申报年月;批次为一览表(分部)中已有的批次,先选第一个
        /// </summary>
        private void frmSC_TSSB_HZBFB_SUB_Load(object sender, System.EventArgs e)
        {
            SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
            txtCurrentSbny.Text = TaxRunning.Global.UserSetting.SBNY;
            BatchRowEditor.FillBatches(SqlHelper, combCurrentPc, "sc_tssb_hzbfb", txtCurrentSbny.Text);
        }

        /// <summary>
        /// 保存当前批次的补录内容;没有批次或有不合类型的输入时提示
        /// </summary>
        private void skybtn_save_Click(object sender, System.EventArgs e)
        {
            skyLabel_msg.Text = BatchRowEditor.SaveBatch(SqlHelper, this, txtCurrentSbny.Text, CurrentPC);
        }
    }
    
   
    /// <summary>
    /// 编辑界面，不带共有属性的控件，仅供外贸文化用
    /// </summary>
    public class frmWM_TSSB_HZB_SUB : TaxModelForm
    {
        //与数据库交互
        private SqlHelper SqlHelper;
        private string _where;
        private string _sbny;
        /// <summary>
        /// Number of decimal places, 2 by default.
        /// </summary>
        private int scale = 2;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.Label lblCurrentPc;
        private System.Windows.Forms.Label lblCurrentSbny;
        private System.Windows.Forms.Panel pnlSplit0;
        private MyTextBox txtCurrentSbny;
        private System.Windows.Forms.ComboBox combCurrentPc;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private System.Windows.Forms.Button skybtn_exit;
        private MyTextBox ctr_wm_tssb_hzb__blzd2;
        private MyTextBox ctr_wm_tssb_hzb__bz;
        private MyTextBox ctr_wm_tssb_hzb__ckqtpzzs;
        private MyTextBox ctr_wm_tssb_hzb__blzd3;
        private MyTextBox ctr_wm_tssb_hzb__blzd1;
        private MyTextBox ctr_wm_tssb_hzb__bcsbzlce;
        private MyTextBox ctr_wm_tssb_hzb__qtpzzs;
        private System.Windows.Forms.Label skyLabel8;
        private System.Windows.Forms.Label skyLabel6;
        private System.Windows.Forms.Label skyLabel4;
        private System.Windows.Forms.Label skyLabel9;
        private System.Windows.Forms.Label skyLabel7;
        private System.Windows.Forms.Label skyLabel5;
        private System.Windows.Forms.Label skyLabel3;
        private MyTextBox ctr_wm_tssb_hzb__blzd4;
        private System.Windows.Forms.Label skyLabel10;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Button skybtn_save;
        private System.Windows.Forms.Button skybtn_cancel;
        private System.Windows.Forms.Label skyLabel_msg;

        /// <summary>
        /// 当前批次
        /// </summary>
        /// <returns>当前批次内容</returns>
        public string CurrentPC
        {
            // Reads the combo text live, so it always gives the batch shown on screen.
            get { return this.combCurrentPc.Text; }
        }

        /// <summary>
        /// 外贸企业退税申报汇总表当前批次的补录内容(wm_tssb_hzb 一行)
        /// </summary>
        public frmWM_TSSB_HZB_SUB()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox1 = new System.Windows.Forms.GroupBox();
            this.ctr_wm_tssb_hzb__ckqtpzzs = new MyTextBox { Name = "ctr_wm_tssb_hzb__ckqtpzzs" };
            this.ctr_wm_tssb_hzb__qtpzzs = new MyTextBox { Name = "ctr_wm_tssb_hzb__qtpzzs" };
            this.ctr_wm_tssb_hzb__bcsbzlce = new MyTextBox { Name = "ctr_wm_tssb_hzb__bcsbzlce" };
            this.ctr_wm_tssb_hzb__bz = new MyTextBox { Name = "ctr_wm_tssb_hzb__bz" };
            this.ctr_wm_tssb_hzb__blzd1 = new MyTextBox { Name = "ctr_wm_tssb_hzb__blzd1" };
            this.ctr_wm_tssb_hzb__blzd2 = new MyTextBox { Name = "ctr_wm_tssb_hzb__blzd2" };
            this.ctr_wm_tssb_hzb__blzd3 = new MyTextBox { Name = "ctr_wm_tssb_hzb__blzd3" };
            this.ctr_wm_tssb_hzb__blzd4 = new MyTextBox { Name = "ctr_wm_tssb_hzb__blzd4" };
            this.skyLabel3 = new System.Windows.Forms.Label();
            this.skyLabel4 = new System.Windows.Forms.Label();
            this.skyLabel5 = new System.Windows.Forms.Label();
            this.skyLabel6 = new System.Windows.Forms.Label();
            this.skyLabel7 = new System.Windows.Forms.Label();
            this.skyLabel8 = new System.Windows.Forms.Label();
            this.skyLabel9 = new System.Windows.Forms.Label();
            this.skyLabel10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            BatchRowEditor.LayFields(this.skyGroupBox1, 24,
                this.skyLabel3, this.ctr_wm_tssb_hzb__ckqtpzzs, this.skyLabel4, this.ctr_wm_tssb_hzb__qtpzzs,
                this.skyLabel5, this.ctr_wm_tssb_hzb__bcsbzlce, this.skyLabel6, this.ctr_wm_tssb_hzb__bz,
                this.skyLabel7, this.ctr_wm_tssb_hzb__blzd1, this.skyLabel8, this.ctr_wm_tssb_hzb__blzd2,
                this.skyLabel9, this.ctr_wm_tssb_hzb__blzd3, this.skyLabel10, this.ctr_wm_tssb_hzb__blzd4);
            BatchRowEditor.LayFrame(this, this.skyGroupBox1, out this.gbCondition, out this.lblCurrentSbny, out this.txtCurrentSbny, out this.lblCurrentPc, out this.combCurrentPc,
                out this.pnlSplit0, out this.skyPanel1, out this.skyLabel_msg, out this.skybtn_save, out this.skybtn_cancel, out this.skybtn_exit);
            System.EventHandler reload = delegate { BatchRowEditor.Load(SqlHelper, this, _sbny, CurrentPC, scale); skyLabel_msg.Text = ""; };
            this.combCurrentPc.SelectedIndexChanged += reload;
            this.skybtn_cancel.Click += reload;
            this.skybtn_save.Click += new System.EventHandler(this.skybtn_save_Click);
            this.ClientSize = new System.Drawing.Size(560, 270);
            this.Name = "frmWM_TSSB_HZB_SUB";
            this.Text = "外贸企业退税申报汇总表补录";
            this.Load += new System.EventHandler(this.frmWM_TSSB_HZB_SUB_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前申报年月;批次为汇总表中已有的批次,先选第一个
        /// </summary>
        private void frmWM_TSSB_HZB_SUB_Load(object sender, System.EventArgs e)
        {
            SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
            _sbny = TaxRunning.Global.UserSetting.SBNY;
            txtCurrentSbny.Text = _sbny;
            BatchRowEditor.FillBatches(SqlHelper, combCurrentPc, "wm_tssb_hzb", _sbny);
        }

        /// <summary>
        /// 保存当前批次的补录内容;没有批次或有不合类型的输入时提示
        /// </summary>
        private void skybtn_save_Click(object sender, System.EventArgs e)
        {
            skyLabel_msg.Text = BatchRowEditor.SaveBatch(SqlHelper, this, _sbny, CurrentPC);
        }
    }
}
