/*
 * Shows export rows (wm_tssb_ck) and purchase rows (wm_tssb_jh) for the current declaration month
 * in two stacked views, with a batch filter and a GLH filter, and copies rows from another
 * declaration month into a target batch. Load shows the current SBNY, initialises both views and
 * calls FillToolBar. FillToolBar fills the batch, target-batch and GLH combos from the views, and
 * lists the other months that have export rows for the company. The 采集 button copies both tables
 * through Collect, then refills the toolbar and reselects the target batch so the views show the
 * copied rows. SBNY and HGQYDM are read from TaxRunning.Global.UserSetting at each use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Form with two data views, PhileCtrlCK and PhileCtrlJH. Derived forms extend it through the
    /// virtual _CK and _JH hooks.
    /// </summary>
    public class frmWM_TSSB_CJ : TaxModelForm
    {
        #region 填模块的全局变量、方法等。

        /// <summary>
        /// Protected so subclasses share it. Collect and FillToolBar run all their queries and
        /// inserts through it.
        /// </summary>
        protected SqlHelper sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);

        /// <summary>
        /// Query format for the batch list. It stays null until it is assigned.
        /// </summary>
        private string GET_PC_SQL_FORMAT = null;

        //老PC
        private string oldPC = string.Empty;

        /// <summary>
        /// Protected goods code object that subclasses can use.
        /// </summary>
        protected Dm_spdm _c_spdm = new Dm_spdm();
        //快速过滤用的字符串
        private string oldFilter=string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip skyToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPC;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelGLH;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxGLH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlCK;
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlJH;
        /// <summary>
        /// Starts the copy from the month chosen in cb_sbny into the batch in targetPC.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnCJ;
        /// <summary>
        /// Declaration year and month selector.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cb_sbny;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Target batch chosen for the operation.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox targetPC;
        /// <summary>
        /// Shows the SBNY that copied rows are written into.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel currentSBNY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        #endregion

        /// <summary>
        /// 出口明细中当前企业有数据的其他申报年月
        /// </summary>
        private const string GET_SBNY_SQL = "select distinct sbny from wm_tssb_ck where delstatus = 0 and hgqydm = @hgqydm and sbny <> @sbny order by sbny desc";
        /// <summary>
        /// Reads every live row of one company and month, in batch and sequence order. {0} is the
        /// table name.
        /// </summary>
        private const string GET_ROWS_SQL_FORMAT = "select * from {0} where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny order by pc, sbxh";
        /// <summary>
        /// Has no delstatus condition, so rows of any delstatus count toward the highest sequence
        /// number. The result is DBNull when the batch has no rows.
        /// </summary>
        private const string GET_MAX_SBXH_SQL_FORMAT = "select max(sbxh) from {0} where hgqydm = @hgqydm and sbny = @sbny and pc = @pc";
        private const string INSERT_SQL_FORMAT = "insert into {0} ({1}) values ({2})";

        #region 窗体初始化

        public frmWM_TSSB_CJ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 工具栏在上,出口(PhileCtrlCK)与进货(PhileCtrlJH)两个录入控件上下排列
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelPC = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPC = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelGLH = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxGLH = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCJ = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cb_sbny = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.targetPC = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.currentSBNY = new System.Windows.Forms.ToolStripLabel();
            this.PhileCtrlCK = new Sky.Tax.UIControls.DataViewControl();
            this.PhileCtrlJH = new Sky.Tax.UIControls.DataViewControl();
            this.toolStripLabelPC.Text = "批次";
            this.toolStripLabelGLH.Text = "关联号";
            this.btnCJ.Name = "btnCJ";
            this.btnCJ.Text = "采集";
            this.toolStripLabel1.Text = "申报年月";
            this.toolStripLabel2.Text = "目标批次";
            this.currentSBNY.Name = "currentSBNY";
            this.PhileCtrlCK.Name = "PhileCtrlCK";
            this.PhileCtrlCK.AfterNewData += delegate(object sender, DataRowEventArgs e) { OnAfterNewData_CK(e); };
            this.PhileCtrlCK.AfterDataStateChanged += delegate(object sender, DataStateChangedEventArgs e) { OnAfterDataStateChanged_CK(e); };
            this.PhileCtrlCK.AfterInsertData += new DataSaveEventHandler(this.PhileCtrlCK_AfterInsertData);
            this.PhileCtrlJH.Name = "PhileCtrlJH";
            this.PhileCtrlJH.InitialingControl += delegate(object sender, InitialingControlEventArgs e) { OnInitialingControl_JH(e); };
            this.PhileCtrlJH.AfterNewData += delegate(object sender, DataRowEventArgs e) { OnAfterNewData_JH(e); };
            this.PhileCtrlJH.AfterDataStateChanged += delegate(object sender, DataStateChangedEventArgs e) { OnAfterDataStateChanged_JH(e); };
            this.PhileCtrlJH.AfterInsertData += new DataSaveEventHandler(this.PhileCtrlJH_AfterInsertData);
            this.toolStripComboBoxPC.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxPC_SelectedIndexChanged);
            this.toolStripComboBoxGLH.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxGLH_SelectedIndexChanged);
            this.btnCJ.Click += new EventHandler(this.btnCJ_Click);
            this.Name = "frmWM_TSSB_CJ";
            this.Load += new EventHandler(this.frmWM_TSSB_CJ_Load);
            TwoViewLayout.Lay(this, this.skyToolStrip, new System.Windows.Forms.ToolStripItem[] {
                this.toolStripLabelPC, this.toolStripComboBoxPC, this.toolStripSeparator1,
                this.toolStripLabelGLH, this.toolStripComboBoxGLH, this.toolStripSeparator2,
                this.btnCJ, this.toolStripSeparator3,
                this.toolStripLabel1, this.cb_sbny, this.toolStripSeparator4,
                this.toolStripLabel2, this.targetPC, this.toolStripSeparator5, this.currentSBNY },
                this.PhileCtrlCK, this.PhileCtrlJH);
        }

        /// <summary>
        /// 出口录入控件用出口明细表 wm_tssb_ck,进货录入控件用进货明细表 wm_tssb_jh
        /// </summary>
        private void frmWM_TSSB_CJ_Load(object sender, EventArgs e)
        {
            // Shown in the toolbar so the user can see which month collected rows are written
            // into.
            currentSBNY.Text = TaxRunning.Global.UserSetting.SBNY;
            PhileCtrlCK.Initial("wm_tssb_ck", Perm as TaxPerm, this);
            PhileCtrlJH.Initial("wm_tssb_jh", Perm as TaxPerm, this);
            // Runs after both views are initialised, because FillToolBar passes them to
            // ViewToolbar.
            FillToolBar();
        }

        /// <summary>
        /// 工具栏:当前申报年月的批次与关联号,可采集的其他申报年月,目标批次
        /// </summary>
        private void FillToolBar()
        {
            ViewToolbar.FillPC(toolStripComboBoxPC, PhileCtrlCK, PhileCtrlJH);
            // The target combo is filled the same way as the batch combo, so it offers the current
            // month's existing batches. A batch not in the list can still be typed or chosen
            // through FrmSetPC.
            ViewToolbar.FillPC(targetPC, PhileCtrlCK, PhileCtrlJH);
            ViewToolbar.FillValues(toolStripComboBoxGLH, PhileCtrlCK, "glh");
            // Cleared first because FillToolBar runs again after every collect; without this the
            // months would be listed twice.
            cb_sbny.Items.Clear();
            // The current month is excluded by sbny <> @sbny, and the rest are listed newest
            // first.
            foreach (DataRow row in sqlHelper.ExecuteDatatable(GET_SBNY_SQL,
                sqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), sqlHelper.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY)).Rows)
                cb_sbny.Items.Add(Convert.ToString(row[0]));
        }

        #endregion

        #region 填模块的读取显示

        #endregion

        #region 事件方法

        /// <summary>
        /// 选定批次:出口、进货两个录入控件都显示这一批次,关联号随之重填
        /// </summary>
        private void toolStripComboBoxPC_SelectedIndexChanged(object sender, EventArgs e)
        {
            ViewToolbar.SetPC(ref oldPC, ref oldFilter, toolStripComboBoxPC, toolStripComboBoxGLH, "glh", PhileCtrlCK, PhileCtrlJH);
        }

        /// <summary>
        /// 选定关联号:两个录入控件只列出这一关联号的记录(空为全部)
        /// </summary>
        private void toolStripComboBoxGLH_SelectedIndexChanged(object sender, EventArgs e)
        {
            ViewToolbar.SetFilter(ref oldFilter, ViewToolbar.Filter("glh", toolStripComboBoxGLH.Text), PhileCtrlCK, PhileCtrlJH);
        }

        /// <summary>
        /// 采集:所选申报年月的出口与进货明细复制到当前申报年月的目标批次(没有目标批次时先选择批次),然后显示这一批次
        /// </summary>
        private void btnCJ_Click(object sender, EventArgs e)
        {
            // With no month chosen this is an empty string, and the row query then matches only
            // rows whose sbny is empty.
            string sbny = cb_sbny.Text.Trim();
            // With no target batch, FrmSetPC is offered the target combo's items. Cancelling it
            // leaves before anything is copied.
            if (targetPC.Text.Trim().Length == 0)
            {
                using (FrmSetPC choose = new FrmSetPC(System.Linq.Enumerable.Cast<string>(targetPC.Items)))
                {
                    if (choose.ShowDialog(this) != DialogResult.OK)
                        return;
                    targetPC.Text = choose.PC;
                }
            }
            string pc = targetPC.Text.Trim();
            // Export rows are copied before purchase rows. Each table numbers its copies from its
            // own highest sbxh, and count is the sum; for example 3 export rows and 5 purchase
            // rows report 8.
            int count = Collect("wm_tssb_ck", sbny, pc) + Collect("wm_tssb_jh", sbny, pc);
            // Refilled so a newly created target batch appears in both batch combos.
            FillToolBar();
            toolStripComboBoxPC.Text = pc;
            // The handler is called directly, so the views move to the target batch by the same
            // path as a user selection.
            toolStripComboBoxPC_SelectedIndexChanged(toolStripComboBoxPC, EventArgs.Empty);
            MessageBox.Show(string.Format("已从{0}采集{1}条记录到批次{2}", sbny, count, pc), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 把一张表所选申报年月的各行复制到当前申报年月的目标批次,申报序号接在该批次已有的之后
        /// </summary>
        private int Collect(string table, string fromSbny, string pc)
        {
            // The destination month is always the current SBNY. fromSbny only selects the source
            // rows.
            string sbny = TaxRunning.Global.UserSetting.SBNY;
            string hgqydm = TaxRunning.Global.UserSetting.HGQYDM;
            DataTable rows = sqlHelper.ExecuteDatatable(string.Format(GET_ROWS_SQL_FORMAT, table),
                sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@sbny", fromSbny));
            // Takes the highest sbxh already used in the target batch of the destination month.
            object max = sqlHelper.ExecuteDatatable(string.Format(GET_MAX_SBXH_SQL_FORMAT, table),
                sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc)).Rows[0][0];
            // A null maximum means the batch is empty, so numbering starts at 1. With a maximum of
            // 7, three copied rows get 8, 9 and 10, in source order pc then sbxh.
            int sbxh = max == DBNull.Value ? 0 : Convert.ToInt32(max);
            List<string> cols = new List<string>(), names = new List<string>();
            // Every column of the source result is inserted, and the parameters are named @p0, @p1
            // and so on by position, so the i-th parameter carries the i-th column.
            foreach (DataColumn col in rows.Columns)
            {
                cols.Add(col.ColumnName);
                names.Add("@p" + names.Count);
            }
            string insert = string.Format(INSERT_SQL_FORMAT, table, string.Join(", ", cols.ToArray()), string.Join(", ", names.ToArray()));
            List<DbParameter[]> paras = new List<DbParameter[]>();
            foreach (DataRow row in rows.Rows)
            {
                // sbny, pc and sbxh are rewritten on the in-memory row before its values are
                // turned into parameters, and datastatus is set to empty for the copy.
                row["sbny"] = sbny;
                row["pc"] = pc;
                row["sbxh"] = ++sbxh;
                row["datastatus"] = "";
                // names.IndexOf(n) maps each parameter name back to its column position in the
                // row.
                paras.Add(names.ConvertAll(n => sqlHelper.Parameter(n, row[names.IndexOf(n)])).ToArray());
            }
            // One copy of the insert statement is paired with each row's parameter array, and all
            // of them are sent in a single ExecuteNonQuery call. With no source rows, both arrays
            // are empty.
            sqlHelper.ExecuteNonQuery(paras.ConvertAll(p => insert).ToArray(), paras.ToArray());
            // Returns the number of source rows read, which equals the number of inserts
            // submitted.
            return rows.Rows.Count;
        }

        /// <summary>
        /// Runs after a row is inserted into PhileCtrlCK.
        /// </summary>
        private void PhileCtrlCK_AfterInsertData(object sender, DataSaveEventArgs e)
        {
        }

        /// <summary>
        /// Runs after a row is inserted into PhileCtrlJH.
        /// </summary>
        private void PhileCtrlJH_AfterInsertData(object sender, DataSaveEventArgs e)
        {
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
        protected virtual void OnAfterNewData_CK(DataRowEventArgs e)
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
        /// 在窗体数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_CK(DataStateChangedEventArgs e)
        {

        }

        /// <summary>
        /// 在本期集合数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_JH(DataStateChangedEventArgs e)
        {

        }

        #endregion
    }
}
