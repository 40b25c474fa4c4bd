/*
 * Hosts one DataViewControl that fills the window and forwards its events to empty protected
 * virtual hooks, so subclasses change behaviour by overriding them. The data properties (table,
 * current row, list, filter, state) pass straight through to that control. On Load the form picks
 * the table name, initializes the control, copies its base condition and attaches the right-click
 * menu. That menu opens frmMoveData to move or copy rows to another batch. It passes
 * GetNewSbxhOnMovingData as the source of new serial numbers. A static mapping read from the tax
 * info file by the first RefreshInfo call is shared by every instance through Dic_Tsdz.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sky.Framework;

using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Sky.Tax.Factory;
using Sky.Tax.ValidateHandler;
using Sky.Tax.ImportHandler;
using Sky.Tax.Merchandise;
using Sky.Tax.ExcelPrint;


namespace Sky.Tax.Client
{
    /// <summary>
    /// Data-entry base form; everything that touches data goes through PhileCtrl, so a subclass
    /// never talks to the database directly here.
    /// </summary>
    public class FrmDataView : TaxForm, IFrmDataView
    {
        /// <summary>
        /// Windows message number for WM_COPYDATA, the message another process sends to pass a data
        /// block to this window.
        /// </summary>
        private const int WM_COPYDATA = 74;
        private const string TEXT_INITIAL_CONTROL = "  正在初始化控件,请稍候...";
        private const string TEXT_LOAD_DATA = "  正在加载数据,请稍候...";
        /// <summary>
        /// Shown with its leading spaces trimmed, followed by the control's own message, when the
        /// control reports that initialization failed.
        /// </summary>
        private const string TEXT_LOAD_FAIL = "  数据加载失败，窗体不可用";

        protected System.Windows.Forms.SaveFileDialog saveFileDialog;
        /// <summary>
        /// Not read by the shown members; the DataBind property goes straight to PhileCtrl.
        /// </summary>
        private bool _dataBind;
        /// <summary>
        /// Copied once from the control right after Initial in Load; later changes inside the
        /// control are not reflected in BaseWhere.
        /// </summary>
        private string baseWhere;
        /// <summary>
        /// Maps names of tables already sent to the report printer to a value, so one print run can
        /// skip tables it has handled.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, string> printedTables;
        /// <summary>
        /// Shared by every open data view. It is filled once, by the first RefreshInfo call, and is
        /// keyed by table name.
        /// </summary>
        private static IDictionary<string, TsdzPcprefixAndKey> _dic_tsdz;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ContextMenuStrip CMStrip;
        /// <summary>
        /// The single data control; it is created in InitializeComponent and configured in Load, so
        /// members that use it before Load see an uninitialized control.
        /// </summary>
        private Sky.Tax.UIControls.DataViewControl PhileCtrl;
           
        /// <summary>
        /// Raised after PC has been refreshed from the control, with the event arguments the
        /// control sent.
        /// </summary>
        public event EventHandler AfterLoadData;

        /// <summary>
        /// The three flags are set here but are only copied to the control in Load, so a subclass
        /// constructor that runs after this one can still change them.
        /// </summary>
        public FrmDataView()
        {
            AutoAddLabel = true;
            AutoAddInput = true;
            ShowRightClick = true;
            InitializeComponent();
        }

        /// <summary>
        /// Each control event is routed through an anonymous delegate to a hook. The names do not
        /// always match: AfterDataRowValidated calls OnBeforeShowValidateResult, and
        /// AfterPaintBackground passes only the Graphics. The two menu items call ShowMoveData with
        /// false (move) and true (copy).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PhileCtrl = new Sky.Tax.UIControls.DataViewControl();
            this.CMStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            this.PhileCtrl.Dock = DockStyle.Fill;
            this.PhileCtrl.Name = "PhileCtrl";
            this.PhileCtrl.InitialingControl += delegate(object sender, InitialingControlEventArgs e) { OnInitialingControl(e); };
            this.PhileCtrl.BeforeChoiceImportFile += delegate(object sender, BeforeChoiceFileEventArgs e) { OnBeforeChoiceImportFile(e); };
            this.PhileCtrl.LoadSourceFile += delegate(object sender, LoadSourceFileEventArgs e) { OnLoadSourceFile(e); };
            this.PhileCtrl.AfterChoiceImportFile += delegate(object sender, AfterChoiceFileEventArgs e) { OnAfterChoiceImportFile(e); };
            this.PhileCtrl.BeforeImportData += delegate(object sender, BeforeImportEventArgs e) { OnBeforeImportData(e); };
            this.PhileCtrl.AfterPaintBackground += delegate(object sender, PaintEventArgs e) { OnPaintBackground(e.Graphics); };
            this.PhileCtrl.AfterNewData += delegate(object sender, DataRowEventArgs e) { OnAfterNewData(e); };
            this.PhileCtrl.BeforeUpdateData += delegate(object sender, DataRowEventArgs e) { OnBeforeUpdateData(e); };
            this.PhileCtrl.AfterCancelData += delegate(object sender, DataRowEventArgs e) { OnAfterCancelData(e); };
            this.PhileCtrl.AfterDataRowBind += delegate(object sender, DataRowBindEventArgs e) { OnAfterDataRowBind(e); };
            this.PhileCtrl.AfterDataRowValidated += delegate(object sender, AfterDataValidateEventArgs e) { OnBeforeShowValidateResult(e); };
            this.PhileCtrl.BeforeAppendColValue += delegate(object sender, DataRowEventArgs e) { OnBeforeAppendColValue(e); };
            this.PhileCtrl.CURDBarBeginEdit += delegate(object sender, EventArgs e) { OnCURDBarBeginEdit(e); };
            this.PhileCtrl.CURDBarEndEdit += delegate(object sender, EventArgs e) { OnCURDBarEndEdit(e); };
            this.PhileCtrl.InputControlValidateFaile += new DataValidateEventHandler(this.PhileCtrl_InputControlValidateFaile);
            this.PhileCtrl.AfterLoadData += new EventHandler(this.PhileCtrl_AfterLoadData);
            this.PhileCtrl.InitialFaile += new EventHandler(this.PhileCtrl_InitialFaile);
            this.CMStrip.Items.Add("转移到其他批次", null, delegate { ShowMoveData(false); }).Name = "CMStrip_Move";
            this.CMStrip.Items.Add("复制到其他批次", null, delegate { ShowMoveData(true); }).Name = "CMStrip_Copy";
            this.saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
            this.ClientSize = new Size(1000, 620);
            this.Controls.Add(this.PhileCtrl);
            this.Name = "FrmDataView";
            this.Load += new EventHandler(this.FrmDataView_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 窗体加载时初始化数据录入控件:表为权限的参数,没有参数时为窗体类名去掉 frm 的小写
        /// (即其控件名 ctr_表名__列名 中的表名)
        /// </summary>
        private void FrmDataView_Load(object sender, EventArgs e)
        {
            // Runs before the table is chosen and the control is initialized, so an override can
            // still set AutoAddLabel, AutoAddInput or MinSbxh.
            OnBeforeLoadForm();
            // Without permission arguments, the first three characters of the runtime class name
            // are dropped and the rest is lowercased: frmSC_TSSB_DZQQ gives sc_tssb_dzqq. A class
            // name shorter than three characters would throw here.
            string table = Perm != null && !string.IsNullOrEmpty(Perm.Arguments) ? Perm.Arguments.Trim() : GetType().Name.Substring(3).ToLowerInvariant();
            PhileCtrl.AutoAddLabel = AutoAddLabel;
            PhileCtrl.AutoAddInput = AutoAddInput;
            // Perm is cast with as, so a permission that is not a TaxPerm reaches the control as
            // null.
            PhileCtrl.Initial(table, Perm as TaxPerm, this);
            baseWhere = PhileCtrl.BaseWhere;
            // The minimum serial number reaches the control only when it is positive and the
            // control ended up with a Manager.
            if (MinSbxh > 0 && PhileCtrl.Manager != null)
                PhileCtrl.MinSbxh = MinSbxh;
            // ShowRightClick is read only here, so changing it after Load has no effect on the
            // menu.
            if (ShowRightClick)
                PhileCtrl.ContextMenuStrip = CMStrip;
            // Runs after Initial, so overrides can already look up the generated input controls by
            // name.
            OnAfterLoadForm();
        }

        /// <summary>
        /// 把当前记录或列表转移(holdOldData 为 true 时复制)到其他批次,成功后显示目标批次
        /// </summary>
        private void ShowMoveData(bool holdOldData)
        {
            // Nothing happens without a Manager or when the list is empty, so the dialog is never
            // opened with no rows.
            if (PhileCtrl.Manager == null || DataList == null || DataList.Rows.Count == 0)
                return;
            SJCL.frmMoveData frm = new SJCL.frmMoveData(GetNewSbxhOnMovingData);
            frm.TargetTableName = TableName;
            frm.CurrentRow = CurrentRow;
            frm.DataList = DataList;
            frm.CurrentPC = PC;
            frm.HoldOldData = holdOldData;
            // After a successful move or copy, the control is switched to the batch named in the
            // event.
            frm.MoveDataSuccess += delegate(object sender, Tools.MoveDataSuccessEventArgs e) { PhileCtrl.PC = e.PC; };
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 目标批次中下一个申报序号:该批次最大序号加一,不小于最小序号
        /// </summary>
        private int GetNewSbxhOnMovingData(string tableName, string sbny, string pc)
        {
            // Queries the largest live serial number of this company in the target month and
            // batch.
            SqlHelper db = new SqlHelper();
            object max = db.ExecuteDatatable(string.Format("select max(sbxh) from {0} where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny and pc = @pc", tableName),
                db.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), db.Parameter("@sbny", sbny), db.Parameter("@pc", pc)).Rows[0][0];
            // A MAX aggregate always returns one row, which is DBNull when no rows match. Example:
            // max 7 and MinSbxh 0 give max(8, 1) = 8. No rows and MinSbxh 10 give max(0, 10) = 10.
            // No rows and MinSbxh 0 give 1.
            return Math.Max(max == DBNull.Value ? 0 : Convert.ToInt32(max) + 1, Math.Max(MinSbxh, 1));
        }

        private void PhileCtrl_AfterLoadData(object sender, EventArgs e)
        {
            // This is the only place PC is set, so it stays null until the control has loaded data
            // once.
            PC = PhileCtrl.PC;
            if (AfterLoadData != null)
                AfterLoadData(this, e);
        }

        private void PhileCtrl_InitialFaile(object sender, EventArgs e)
        {
            // The control is disabled but the form stays open, so the user sees the form and the
            // error together.
            PhileCtrl.Enabled = false;
            MessageBox.Show(TEXT_LOAD_FAIL.Trim() + "\r\n" + PhileCtrl.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Gets or sets messages.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Copied to the control only in Load; see the constructor for the default.
        /// </summary>
        public bool AutoAddLabel { get; set; }

        public bool AutoAddInput { get; set; }

        #region SkyDataView 数据性属性

        /// <summary>
        /// 相关的表名
        /// </summary>
        public string TableName
        {
            get { return PhileCtrl.TableName; }
        }

        /// <summary>
        /// 自动绑定数据
        /// </summary>
        public bool DataBind
        {
            get { return PhileCtrl.DataBind; }
            set { PhileCtrl.DataBind = value; }
        }

        protected string BaseWhere
        {
            get { return baseWhere; }
        }

        /// <summary>
        /// Looks up the control's input for a field name; the result comes straight from the
        /// control.
        /// </summary>
        public ISkyInput this[string fieldName]
        {
            get { return PhileCtrl[fieldName]; }
        }
        public Control this[string objectName, bool isControlName]
        {
            get { return PhileCtrl[objectName, isControlName]; }
        }

        public DataStateType DataState
        {
            get { return PhileCtrl.DataState; }
        }

        /// <summary>
        /// Batch currently shown; its private setter is used only by the AfterLoadData handler.
        /// </summary>
        public string PC
        {
            get;
            private set;
        }

        /// <summary>
        /// Backing field for ShowRightClick; it is true by default from the constructor.
        /// </summary>
        private bool _showRightClick;


        /// <summary>
        /// 当前申报数据的数据行只读属性,
        /// 如果要想从界面设置要使用带输入的界面\
        /// </summary>
        public DataRow CurrentRow
        {
            get { return PhileCtrl.CurrentRow; }
        }

        /// <summary>
        /// 当前申报数据的数据表只读属性,
        /// </summary>
        public DataTable DataList
        {
            get { return PhileCtrl.DataList; }
        }

        /// <summary>
        /// 设置自动入库,
        /// 此设置不用保存
        /// 
        /// </summary>
        public bool RealTime
        {
            get { return PhileCtrl.RealTime; }
            set
            {
                PhileCtrl.RealTime = value;
            }
        }


        public string Where
        {
            get { return PhileCtrl.Where; }
        }

        /// <summary>
        /// 按当前条件重新读取列表数据
        /// </summary>
        protected void FetchData()
        {
            PhileCtrl.FetchData();
        }

        public string Filter
        {
            get { return PhileCtrl.Filter; }
            set { PhileCtrl.Filter = value; }
        }

        #endregion

        /// <summary>
        /// 是否显示操作按钮
        /// </summary>
        public bool CURDBarVisible
        {
            get { return PhileCtrl.CURDBarVisible; }
            set { PhileCtrl.CURDBarVisible = value; }
        }

        public bool ShowRightClick
        {
            get { return _showRightClick; }
            set { _showRightClick = value; }
        }

        private void PhileCtrl_InputControlValidateFaile(object sender, DataValidateEventArgs e){
            // Keeps only the latest validation failure; each failure overwrites the previous
            // message.
            Message = e.Message;
        }

        public string TsdzOldkey
        {
            get { return _tsdzOldkey; }
        }

        private string _tsdzOldkey;

        public bool TsdzDlzm
        {
            get { return _tsdzDlzm; }
        }

        private bool _tsdzDlzm;

        public string ZfdzdmOld
        {
            get { return _zfdzdmOld; }
        }

        private string _zfdzdmOld;

        /// <summary>
        /// 最小序号设置
        /// </summary>
        public int MinSbxh
        {
            // Set by subclasses before Load finishes. It is applied to the control in Load, and
            // GetNewSbxhOnMovingData raises any value below 1 to 1.
            get;
            protected set;
        }

        #region 事件实现
        /// <summary>
        /// This hook and the ones below are empty here. Each is called from the control event wired
        /// to it in InitializeComponent, so overriding any of them is optional.
        /// </summary>
        protected virtual void OnInitialingControl(InitialingControlEventArgs e)
        {
            
        }
        protected virtual void OnBeforeChoiceImportFile(BeforeChoiceFileEventArgs e)
        {
 
        }
        protected virtual void OnLoadSourceFile(LoadSourceFileEventArgs e)
        {
 
        }

        protected virtual void OnAfterChoiceImportFile(AfterChoiceFileEventArgs e)
        {
 
        }

        protected virtual void OnBeforeImportData(BeforeImportEventArgs e)
        {
 
        }

        protected virtual void OnPaintBackground(Graphics g)
        {
            
        }

        /// <summary>
        /// Called first in Load; see the comment there for what can still be changed.
        /// </summary>
        protected virtual void OnBeforeLoadForm()
        {
        }

        protected virtual void OnAfterLoadForm()
        {
        }

        protected virtual void OnAfterNewData(DataRowEventArgs e)
        {
        }

        protected virtual void OnBeforeUpdateData(DataRowEventArgs e)
        {
        }

        protected virtual void OnAfterCancelData(DataRowEventArgs e)
        {
        }

        protected virtual void OnAfterDataRowBind(DataRowBindEventArgs e)
        {
        }

        /// <summary>
        /// Called for the control's AfterDataRowValidated event, despite its name.
        /// </summary>
        protected virtual void OnBeforeShowValidateResult(AfterDataValidateEventArgs e)
        {
        }

        protected virtual void OnBeforeAppendColValue(DataRowEventArgs e)
        {
        }

        protected virtual void OnCURDBarEndEdit(System.EventArgs e)
        {
        }

        protected virtual void OnCURDBarBeginEdit(System.EventArgs e)
        {
        }

        #endregion



        #region 仅用于报表打印数据源的产生

        protected System.Collections.Generic.IDictionary<string, string> PrintedTables
        {
            get { return printedTables; }
            set { printedTables = value; }
        }

        #endregion


        #region 初始化方法

        /// <summary>
        /// 使用控件自动添加到窗体，并且根据数据表赋值相应控件
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="tableAlias"></param>
        public void InitInfo(DataTable dt, string tableAlias)
        {
        }

        #endregion

        /// <summary>
        /// Null until any instance calls RefreshInfo; afterwards it is the same dictionary for all
        /// forms.
        /// </summary>
        public static IDictionary<string, TsdzPcprefixAndKey> Dic_Tsdz
        {
            get { return _dic_tsdz; }
        }

        /// <summary>
        /// Only the first call loads the shared mapping table; later calls do nothing, even if the
        /// tax info file changes.
        /// </summary>
        public void RefreshInfo(string sbny, string pc, string sbxh)
        {
            if (_dic_tsdz == null)
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities in the tax info file are not
                // fetched while it loads.
                doc.XmlResolver = null;
                // The file location comes from SkyTaxConst; a missing or malformed file makes Load
                // throw before the dictionary is created.
                doc.Load(SkyTaxConst.GetTaxInfoFullPath());
                // GetElementsByTagName searches the whole document at any depth, not only the
                // root's children.
                XmlNodeList nodes = doc.GetElementsByTagName("Tsdzs");
                _dic_tsdz = new Dictionary<string, TsdzPcprefixAndKey>();
                // Only the first "Tsdzs" element is read; if there is none, nodes[0] is null and
                // this throws.
                foreach (XmlNode child in nodes[0].ChildNodes)
                {
                                TsdzPcprefixAndKey t = new TsdzPcprefixAndKey();
                                // Each child needs all four attributes; a missing one gives a null
                                // Attributes entry and throws NullReferenceException.
                                t.PcPrefix =  child.Attributes[Tax_Info.Fields.PCPREFIX].Value;
                                t.Tablename = child.Attributes[Tax_Info.Fields.TABLENAME].Value;
                                t.KeyName =   child.Attributes[Tax_Info.Fields.KEY_NAME].Value;
                                // This attribute name is a literal, while the other three names
                                // come from Tax_Info.Fields.
                                t.TargetCol = child.Attributes["targetcol"].Value;
                                // Add throws on a duplicate Tablename, and the static field is
                                // then left partly filled but no longer null, so it is never
                                // reloaded.
                                _dic_tsdz.Add(t.Tablename, t);
                }
            }
        }
        

        private static DataRow[] TABLE_MOUSEKEY;



        public class BeforePrintDataEvenArgs : EventArgs
        {
            private Dictionary<string, string> _reportVaraibles;
        }
    }

    /// <summary>
    /// One entry of the "Tsdzs" mapping, built from the attributes of one child element of the tax
    /// info file.
    /// </summary>
    public class TsdzPcprefixAndKey
    {
        /// <summary>
        /// The auto-properties below have their own storage, so these fields are never written or
        /// read.
        /// </summary>
        private string _pcPrefix;

        public string PcPrefix
        {
            get;
            set;
        }

        private string tablename;

        /// <summary>
        /// Used as the dictionary key in RefreshInfo, so each value must be unique in the file.
        /// </summary>
        public string Tablename
        {
            get;
            set;
        }

        private string _keyname;

        public string KeyName
        {
            get;
            set;
        }

        private string _targetcol;

        public string TargetCol
        {
            get;
            set;
        }
    }
}
