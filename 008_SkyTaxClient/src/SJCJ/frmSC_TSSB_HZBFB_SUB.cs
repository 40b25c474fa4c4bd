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
        private System.Windows.Forms.Button skybtn_exist;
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
        private System.Windows.Forms.Button skybtn_exist;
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
    }
}
