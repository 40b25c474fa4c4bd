/*
 * Defines the input form of the xgm_mshxhzb schedule on top of FrmDataView. InitializeComponent
 * creates the ctr_xgm_mshxhzb__ input controls, names each one ctr_xgm_mshxhzb__ followed by a
 * column name, and adds them to the form. The query form frmXGM_MSHXHZB_Query uses the same names
 * and maps each control to a column by the part after the double underscore. The instance fields
 * hold a WHERE template for one company and filing month, a list of two data status values, and a
 * helper created with each instance.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Client.Tools;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Framework.Helper;
using Sky.Tax.Client.SJCL;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Form for the 免税核销汇总表 (ctr_xgm_mshxhzb) schedule. Its fields hold the filter and the SQL text
    /// the form builds.
    /// </summary>
    public class frmXGM_MSHXHZB : FrmDataView
    {
        /// <summary>
        /// Filters to rows that are not deleted, for one company code ({0}, hgqydm) and one filing
        /// month ({1}, sbny). Both values are pasted in as text, so a value containing a single
        /// quote would break the statement.
        /// </summary>
        private const string SQL_WHERE_FORMAT = "where delstatus = 0 and hgqydm = '{0}'and sbny='{1}' ";
        /// <summary>
        /// The helper is created when the field initialises, before any constructor body runs, so
        /// every instance opens its own.
        /// </summary>
        private SqlHelper sqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);
        /// <summary>
        /// Builds a quoted SQL IN list from two DataStatus values. If the values were 1 and 2, the
        /// result would be ('1','2').
        /// </summary>
        private string datastatus_passed = "('" + (int)DataStatus.UpdateStatus + "','" + (int)DataStatus.MonthSave + "')";
        private string SQL_WHERE;
        /// <summary>
        /// Starts empty rather than null, so string concatenation works before anything is
        /// assigned.
        /// </summary>
        private string SQL_HZB_LAST = string.Empty;
        private string LAST_NY_PC = string.Empty;

        private ToolStripButton buttonCompute;
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__tbrq;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrmc;
        /// <summary>
        /// The company code box; its name ends in hgqydm, the same column SQL_WHERE_FORMAT filters
        /// on.
        /// </summary>
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__hgqydm;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrsbh;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__qyfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__cwfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__jbr;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bz;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sn_ckxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsemy;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__qqck_dqhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_yhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_whxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsemy;
        /// <summary>
        /// The batch box is the one TextBoxPC among the inputs; the others are
        /// Sky.Tax.UIControls.TextBox.
        /// </summary>
        private Sky.Tax.UIControls.TextBoxPC ctr_xgm_mshxhzb__pc;
        /// <summary>
        /// The filing month box; its name ends in sbny, the column in the second placeholder of
        /// SQL_WHERE_FORMAT.
        /// </summary>
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sbny;

        /// <summary>
        /// Only builds the controls; nothing in this constructor reads or writes data.
        /// </summary>
        public frmXGM_MSHXHZB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 录入控件:基类的录入区按列说明排列、绑定与校验
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctr_xgm_mshxhzb__tbrq = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__nsrmc = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__hgqydm = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__nsrsbh = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bz = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__sn_ckxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bn_byhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bn_ckxsermb = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__bn_ckxsemy = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__qqck_dqhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_byhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_yhxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_whxxse = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_ckxsermb = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__dq_ckxsemy = new Sky.Tax.UIControls.TextBox();
            this.ctr_xgm_mshxhzb__pc = new Sky.Tax.UIControls.TextBoxPC();
            this.ctr_xgm_mshxhzb__sbny = new Sky.Tax.UIControls.TextBox();
            this.SuspendLayout();
            this.ctr_xgm_mshxhzb__tbrq.Name = "ctr_xgm_mshxhzb__tbrq";
            this.ctr_xgm_mshxhzb__nsrmc.Name = "ctr_xgm_mshxhzb__nsrmc";
            this.ctr_xgm_mshxhzb__hgqydm.Name = "ctr_xgm_mshxhzb__hgqydm";
            this.ctr_xgm_mshxhzb__nsrsbh.Name = "ctr_xgm_mshxhzb__nsrsbh";
            this.ctr_xgm_mshxhzb__bz.Name = "ctr_xgm_mshxhzb__bz";
            this.ctr_xgm_mshxhzb__sn_ckxse.Name = "ctr_xgm_mshxhzb__sn_ckxse";
            this.ctr_xgm_mshxhzb__bn_byhxxse.Name = "ctr_xgm_mshxhzb__bn_byhxxse";
            this.ctr_xgm_mshxhzb__bn_ckxsermb.Name = "ctr_xgm_mshxhzb__bn_ckxsermb";
            this.ctr_xgm_mshxhzb__bn_ckxsemy.Name = "ctr_xgm_mshxhzb__bn_ckxsemy";
            this.ctr_xgm_mshxhzb__qqck_dqhxxse.Name = "ctr_xgm_mshxhzb__qqck_dqhxxse";
            this.ctr_xgm_mshxhzb__dq_byhxxse.Name = "ctr_xgm_mshxhzb__dq_byhxxse";
            this.ctr_xgm_mshxhzb__dq_yhxxse.Name = "ctr_xgm_mshxhzb__dq_yhxxse";
            this.ctr_xgm_mshxhzb__dq_whxxse.Name = "ctr_xgm_mshxhzb__dq_whxxse";
            this.ctr_xgm_mshxhzb__dq_ckxsermb.Name = "ctr_xgm_mshxhzb__dq_ckxsermb";
            this.ctr_xgm_mshxhzb__dq_ckxsemy.Name = "ctr_xgm_mshxhzb__dq_ckxsemy";
            this.ctr_xgm_mshxhzb__pc.Name = "ctr_xgm_mshxhzb__pc";
            this.ctr_xgm_mshxhzb__sbny.Name = "ctr_xgm_mshxhzb__sbny";
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ctr_xgm_mshxhzb__tbrq,
                this.ctr_xgm_mshxhzb__nsrmc,
                this.ctr_xgm_mshxhzb__hgqydm,
                this.ctr_xgm_mshxhzb__nsrsbh,
                this.ctr_xgm_mshxhzb__bz,
                this.ctr_xgm_mshxhzb__sn_ckxse,
                this.ctr_xgm_mshxhzb__bn_byhxxse,
                this.ctr_xgm_mshxhzb__bn_ckxsermb,
                this.ctr_xgm_mshxhzb__bn_ckxsemy,
                this.ctr_xgm_mshxhzb__qqck_dqhxxse,
                this.ctr_xgm_mshxhzb__dq_byhxxse,
                this.ctr_xgm_mshxhzb__dq_yhxxse,
                this.ctr_xgm_mshxhzb__dq_whxxse,
                this.ctr_xgm_mshxhzb__dq_ckxsermb,
                this.ctr_xgm_mshxhzb__dq_ckxsemy,
                this.ctr_xgm_mshxhzb__pc,
                this.ctr_xgm_mshxhzb__sbny });
            this.Name = "frmXGM_MSHXHZB";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs once per type, before the first instance or static member is used.
        /// </summary>
        static frmXGM_MSHXHZB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
