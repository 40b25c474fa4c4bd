/*
 * Shows a notice view on dz_zbtzs above a declaration-list view on sc_zbxm_sbqd, which share a
 * batch selector and a notice-number filter, and prints the rows of either view. Load initialises
 * both views and fills the toolbar combos through ViewToolbar. Choosing a batch calls
 * ViewToolbar.SetPC with oldPC and oldFilter by reference, so whatever it stores in them carries
 * over to later calls; choosing a number filters only the notice view. The three print commands
 * all go through PrintRows. Because the class derives from TaxForm and implements IFrmDataView
 * itself, DataState and OnAfterLoadForm are supplied here rather than inherited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SBSJSH;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    public partial class frmDZ_ZBTZS : TaxForm, IFrmDataView
    {
        #region 变量
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPC;
        private System.Windows.Forms.ToolStripLabel toolStripLabelZmbh;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxTzsbh;
        /// <summary>
        /// Protected, like the virtual hooks at the end, so subclasses can reach the notice view.
        /// </summary>
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlTZS;
        private System.Windows.Forms.ToolStrip skyToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private Sky.Tax.UIControls.DataViewControl PhileCtrlSbqd;
        private System.Windows.Forms.ToolStripSplitButton Print;
        private System.Windows.Forms.ToolStripMenuItem PrintTZS;
        private System.Windows.Forms.ToolStripMenuItem PrintTssb;
        private System.Windows.Forms.ToolStripMenuItem PrintBntssb;
        /// <summary>
        /// Used only by the this-year print, which queries rows that are not loaded in either view.
        /// </summary>
        protected SqlHelper sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        /// <summary>
        /// Query format for the batch list. It stays null until it is assigned.
        /// </summary>
        private string GET_PC_SQL_FORMAT = null;
        private string GET_TZSBH_SQL_FORMAT = null;
        //老PC
        private string oldPC = string.Empty;
        //主表读模块标志
        private bool _flag_Sbqd = false;
        //副表读模块标志
        private bool _flag_Tzs = false;
        /// <summary>
        /// Filter last set on the notice view; starts empty (no filter).
        /// </summary>
        private string oldFilter=string.Empty;
        /// <summary>
        /// Previous key value, compared against to detect a key change.
        /// </summary>
        private string oldkeyvalue=string.Empty;

        /// <summary>
        /// key-value
        /// key-需要查找对应的主表的前一PC批次不重复的关键字段
        /// value-需要关联到指定主表关键字段的类型 all,history,next,prev
        /// 
        /// </summary>
        private static IDictionary<string, TsdzPcprefixAndKey> _dic_tsdz = null;
        protected System.Windows.Forms.SaveFileDialog sfg;
        /// <summary>
        /// Fields of the notice record, each held as a string.
        /// </summary>
        string _zbrq,	zbwjbh,	zbxmmc,	jkgjj,	zbd_tsjgdm,	zbd_tsjgmc,	zbd_shyj,	zbd_shrq;

        #endregion

        #region 窗体初始化

        public frmDZ_ZBTZS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 通知书(PhileCtrlTZS)与申报清单(PhileCtrlSbqd)两个录入控件:在编辑的一个的数据状态
        /// </summary>
        public DataStateType DataState
        {
            // Prefers the notice view: any state other than None there is returned; otherwise the
            // list view's state is returned, even if that is None as well. When both views are
            // editing, the notice view's state wins.
            get { return PhileCtrlTZS.DataState != DataStateType.None ? PhileCtrlTZS.DataState : PhileCtrlSbqd.DataState; }
        }

        /// <summary>
        /// 通知书录入控件用本窗体的表 dz_zbtzs,申报清单录入控件用指标项目申报清单 sc_zbxm_sbqd
        /// </summary>
        private void frmDZ_ZBTZS_Load(object sender, EventArgs e)
        {
            // Both views are initialised before they are handed to ViewToolbar to fill the batch
            // and number combos.
            PhileCtrlTZS.Initial("dz_zbtzs", Perm as TaxPerm, this);
            PhileCtrlSbqd.Initial("sc_zbxm_sbqd", Perm as TaxPerm, this);
            ViewToolbar.FillPC(toolStripComboBoxPC, PhileCtrlTZS, PhileCtrlSbqd);
            // The number list is taken from the notice view's zbwjbh column only.
            ViewToolbar.FillValues(toolStripComboBoxTzsbh, PhileCtrlTZS, "zbwjbh");
            // Called last, so a subclass override sees initialised views and filled combos.
            OnAfterLoadForm();
        }

        /// <summary>
        /// 选定批次:通知书与申报清单都显示这一批次,通知书编号随之重填
        /// </summary>
        private void toolStripComboBoxPC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The number combo and its column zbwjbh are passed along with both views, so the
            // number list can follow the chosen batch.
            ViewToolbar.SetPC(ref oldPC, ref oldFilter, toolStripComboBoxPC, toolStripComboBoxTzsbh, "zbwjbh", PhileCtrlTZS, PhileCtrlSbqd);
        }

        /// <summary>
        /// 选定通知书编号(指标文件编号 zbwjbh):通知书只列出这一编号的记录(空为全部)
        /// </summary>
        private void toolStripComboBoxTzsbh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the notice view receives the filter. The list view is not passed, so it keeps
            // showing the whole batch.
            ViewToolbar.SetFilter(ref oldFilter, ViewToolbar.Filter("zbwjbh", toolStripComboBoxTzsbh.Text), PhileCtrlTZS);
        }

        #endregion
        /// <summary>
        /// Runs before a row in the notice view is updated.
        /// </summary>
        private void PhileCtrlTZS_BeforeUpdateData(object sender, DataRowEventArgs e)
        {
          
        }
        #region 填模块的读取显示

        /// <summary>
        /// 本年的指标项目申报清单:当前企业、当前申报年月所在年份的各月
        /// </summary>
        private const string GET_BN_SBQD_SQL = "select * from sc_zbxm_sbqd where delstatus = 0 and hgqydm = @hgqydm and substr(sbny, 1, 4) = @year order by sbny, pc, sbxh";

        /// <summary>
        /// 打印通知书:当前批次(按所选通知书编号过滤)的通知书
        /// </summary>
        private void PrintTZS_Click(object sender, EventArgs e)
        {
            // PrintRows walks rows.DefaultView, so any sort or row filter set on that default view
            // carries into the printout.
            PrintRows(PrintTZS.Text, PhileCtrlTZS.DataList, PhileCtrlTZS);
        }

        /// <summary>
        /// 打印退税申报:当前批次的指标项目申报清单
        /// </summary>
        private void PrintTssb_Click(object sender, EventArgs e)
        {
            // Same path as the notice print, using the list view's rows and column layout.
            PrintRows(PrintTssb.Text, PhileCtrlSbqd.DataList, PhileCtrlSbqd);
        }

        /// <summary>
        /// 打印本年退税申报:本年各月的指标项目申报清单
        /// </summary>
        private void PrintBntssb_Click(object sender, EventArgs e)
        {
            // @year is the first four characters of SBNY, compared with substr(sbny, 1, 4) in the
            // query, so every month sharing that prefix is returned in sbny, pc, sbxh order.
            string sbny = TaxRunning.Global.UserSetting.SBNY;
            System.Data.DataTable rows = sqlHelper.ExecuteDatatable(GET_BN_SBQD_SQL,
                sqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), sqlHelper.Parameter("@year", sbny.Substring(0, 4)));
            // The column layout comes from the list view, so the freshly queried rows print with
            // its visible columns and their aliases.
            PrintRows(PrintBntssb.Text, rows, PhileCtrlSbqd);
        }

        /// <summary>
        /// 打印前询问(可选先预览);预览中可打印,不预览时选择打印机打印
        /// </summary>
        private void PrintRows(string title, System.Data.DataTable rows, DataViewControl view)
        {
            bool preview;
            // The prompt shows the count of rows in rows.DefaultView, which are the same rows
            // printed below.
            using (PrintMessageBox ask = new PrintMessageBox(string.Format("打印{0}:共{1}条记录", title, rows.DefaultView.Count), "打印前预览"))
            {
                // Any answer other than Yes cancels before anything is built or printed.
                if (ask.ShowDialog(this) != DialogResult.Yes)
                    return;
                // The dialog's checkbox chooses preview or direct printing. It is read inside the
                // using block, before the dialog is disposed.
                preview = ask.b_IsCheck;
            }
            // Only columns that are visible in the view and also exist in the data table are kept,
            // in the view's column order. A view column missing from the table is skipped instead
            // of failing the row copy.
            List<ColAttribute> cols = view.Manager.ColAttributes.FindAll(c => c.Visible && rows.Columns.Contains(c.Name));
            System.Data.DataTable print = new System.Data.DataTable();
            // Each printed column takes the source column's name and uses its alias as the
            // caption.
            foreach (ColAttribute col in cols)
                print.Columns.Add(col.Name).Caption = col.Alias;
            // Every cell becomes a string, so DBNull prints as empty and numbers print in their
            // default ToString form.
            foreach (System.Data.DataRowView row in rows.DefaultView)
                print.Rows.Add(cols.ConvertAll(c => (object)Convert.ToString(row[c.Name])).ToArray());
            Sky.Tax.Client.Report.DataTableReport report = new Sky.Tax.Client.Report.DataTableReport(title, print);
            if (preview)
                report.Preview(this);
            else
            {
                // Without preview, a printer selection dialog is opened on the report's document.
                using (PrintSeacrh printers = new PrintSeacrh(report.Document))
                    printers.ShowDialog(this);
            }
        }

        #endregion
        /// <summary>
        /// Virtual here rather than an override, because this form derives from TaxForm instead of
        /// FrmDataView.
        /// </summary>
        protected virtual void OnAfterLoadForm()
        {
        }
    
        /// <summary>
        /// 在新建数据
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterNewData_TZS(DataRowEventArgs e)
        {

        }

        /// <summary>
        /// 在新建数据
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterNewData_Sbqd(DataRowEventArgs e)
        {
        }

        /// <summary>
        /// 在窗体数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_Sbqd(DataStateChangedEventArgs e)
        {
        }

    }
}
