/*
 * Composes a navigation toolstrip, a data list, a field-entry area, a splitter and a CURD toolbar
 * around one DataManager. It exposes a wide set of events so a host form can act before and after
 * each step. Most properties reach through the manager to its TablesBasic and current table, so
 * they need the manager to exist. Setting PC or SummaryColValue pushes the value into TablesBasic,
 * the input fields and the navigation bar and then reloads, except that a PC change during data
 * entry skips the reload. Filter and Sort only change the current table's default view.
 */
using Sky.Tax.UIControls;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.Factory;
using Sky.Tax.ImportHandler;
using Sky.Tax.SysPermHelper;
using Sky.Tax.ValidateHandler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(IDesigner))]
    public partial class DataViewControl : UserControl
    {
        private const string TEXT_NEW = "正在录入...";
        private const string TEXT_MODIFY = "修改数据...";

        // Events
        [Description("初始化控件时发生")]
        public event InitialingControlEventHandler InitialingControl;

        /// <summary>
        /// The Description text is what the designer's property grid shows for each event.
        /// </summary>
        [Description("在单击添加按钮处理之前发生")]
        public event DataRowEventHandler BeforeNewData;

        [Description("在单击添加按钮处理之后发生")]
        public event DataRowEventHandler AfterNewData;

        [Description("在单击修改按钮处理之前发生")]
        public event DataRowEventHandler BeforeUpdateData;

        [Description("在单击修改按钮处理之后发生")]
        public event DataRowEventHandler AfterUpdateData;

        [Description("在单击取消按钮处理之前发生")]
        public event DataRowEventHandler BeforeDeleteData;

        [Description("在单击取消按钮处理之后发生")]
        public event DataRowEventHandler AfterDeleteData;

        [Description("在单击取消按钮处理之前发生")]
        public event DataSaveEventHandler BeforeInsertData;

        [Description("在单击保存按钮处理之后发生")]
        public event DataSaveEventHandler AfterInsertData;

        [Description("在单击取消按钮处理之前发生")]
        public event DataRowEventHandler BeforeCancelData;

        [Description("在单击取消按钮处理之后发生")]
        public event DataRowEventHandler AfterCancelData;

        public event DataRowBindEventHandler AfterDataRowBind;
        public event DataStateChangedEventHandler AfterDataStateChanged;
        public event ShowHintInfoEventHandler ShowHintInfo;
        public event ShowHintInfoEventHandler ShowTxtHelper;
        public event AfterDataValidateEventHandler AfterDataRowValidated;
        public event DataRowEventHandler BeforeAppendColValue;
        public event DataValidateEventHandler InputControlValidateFaile;
        public event DataValidateEventHandler InputControlValidateSucceed;
        public event InputControlGotFocusEventHandler AfterInputControlGotFocus;
        public event EventHandler BeforeInitial;
        public event EventHandler EndInitial;
        public event EventHandler InitialFaile;

        public event EventHandler BeforeLoadData;
        public event EventHandler AfterLoadData;

        public event DataPrintEventHandler PrintData;

        public event FiltrationDataEventHandler FiltrationData;

        public event EventHandler CURDBarBeginEdit;

        public event EventHandler CURDBarEndEdit;

        public event PaintEventHandler AfterPaintBackground;

        //2012-04-21业务申报数据从格式化样本文件导入的事件处理
        public event LoadSourceFileEventHandler LoadSourceFile;
        public event BeforeChoiceFileEventHandler BeforeChoiceImportFile;
        public event AfterChoiceFileEventHandler AfterChoiceImportFile;
        public event BeforeImportEventHandler BeforeImportData;

        // Fields
        private ErrorType _errorType;
        private List<string> _columnNames;
        private string _lastColName;
        private bool _initialized;
        private int _lastLeft;
        private int _lastTop;
        private int _lastWidth;
        private int _lastHeight;
        private bool _layoutChanged;
        private Dictionary<string, bool> _columnStates;
        private FrmHelpContext _helpContext;

        //2010-08-13 读取数据时，是否从数据库实时取数据
        private bool _realTime = false;

        private DataStateType _state;
        /// <summary>
        /// While true, a PC change updates the filters and fields but skips the call to FetchData.
        /// </summary>
        private bool _entryData;
        private DataManager _dataManager;

        private TaxPerm _formPerm;

        private System.ComponentModel.IContainer components;
        private ListNavigation _listNavigation;
        private string _message;
        private string _pc;
        private string _singleDataText;
        private string _dataListText;
        private bool _dataListVisible;
        private int _dataListWidth;
        private bool _listNavigationVisible;
        private bool _autoAddLabel;
        private bool _autoAddInput;
        private bool _curdBarVisible;
        private bool _curdBarEnabled;
        private string _summaryColValue;

        private ToolStripContainer toolStripContainer1;
        private GroupBox groupBoxDataList;
        private DataListControl dataListControl1;
        private GroupBox groupBoxSingleData;
        private Splitter splitter1;
        private CURDToolBar2 curdBar;
        private Sky.Tax.UIControls.FieldsControl fieldsControl1;
        private Sky.Framework.UI.MyDockPanel c1DockingTabMain;
        private Label lblMessage;

        public GetNewSNXH GetNewValue { get; set; }

        // Methods
        /// <summary>
        /// 引发修改之前的 BeforeUpdateData 事件
        /// </summary>
        /// <param name="e"></param>
        protected void OnBeforeModifyData(DataRowEventArgs e)
        {
            // Handlers get the caller's args object, so a Cancel they set is visible to the caller
            // after this returns.
            if (BeforeUpdateData != null)
                BeforeUpdateData(this, e);
        }

        #region SetName
        /// <summary>
        /// Needs the DataManager, because an empty SingleDataText falls back to the table's Alias;
        /// an empty DataListText shows the default list title.
        /// </summary>
        private void SetName()
        {
            // 录入区与列表的标题:未设置时取表的标题
            groupBoxSingleData.Text = string.IsNullOrEmpty(_singleDataText) ? _dataManager.TableRemark.Alias : _singleDataText;
            groupBoxDataList.Text = string.IsNullOrEmpty(_dataListText) ? "数据列表" : _dataListText;
        }
        #endregion
        #region Control

        /// <summary>
        /// 获取指定名称的控件
        /// </summary>
        /// <param name="objectName">控件名称</param>
        /// <param name="isControlName">
        /// True 为控件名
        /// False 为列名
        /// </param>
        /// <returns>如果为空则返回空，否则返回一个控联</returns>
        public Control this[string objectName, bool isControlName]
        {
            get
            {
                // Control names go through the fields control's own indexer. Column names go
                // through ColNameControl, and the as cast yields null when that entry is not a
                // Control.
                if (isControlName)
                {
                    return fieldsControl1[objectName, true];
                }
                return fieldsControl1.ColNameControl[objectName] as Control;
            }
        }

        public ISkyInput this[string colName]
        {
            get
            {
                // Returns a column's input as the ISkyInput interface, with no cast to Control.
                return this.fieldsControl1.ColNameControl[colName];
            }
        }

        #endregion


        #region Property

        public bool IsBusy { get; private set; }

        /// <summary>
        /// 获取数据管理
        /// </summary>
        public DataManager Manager
        {
            get
            {
                return _dataManager;
            }

        }

        public TaxPerm FormPerm
        {
            get
            {
                return _formPerm;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string SingleDataText
        {
            get
            {
                return _singleDataText;
            }
            set
            {
                _singleDataText = value;
            }
        }

        public string DataListText
        {
            get
            {
                return _dataListText;
            }
            set
            {
                _dataListText = value;
            }
        }

        public bool DataListVisible
        {
            get
            {
                return _dataListVisible;
            }
            set
            {
                _dataListVisible = value;
            }
        }

        public int DataListWidth
        {
            get
            {
                return _dataListWidth;
            }
            set
            {
                _dataListWidth = value;
            }
        }

        public bool ListNavigationVisible
        {
            get
            {
                return _listNavigationVisible;
            }
            set
            {
                _listNavigationVisible = value;
            }
        }
        public bool AutoAddLabel
        {
            get
            {
                return _autoAddLabel;
            }
            set
            {
                _autoAddLabel = value;
            }
        }
        public bool AutoAddInput
        {
            get
            {
                return _autoAddInput;
            }
            set
            {
                _autoAddInput = value;
            }
        }
        public bool CURDBarEnabled
        {
            get
            {
                return _curdBarEnabled;
            }
            set
            {
                _curdBarEnabled = value;
            }
        }
        public bool CURDBarVisible
        {
            get
            {
                return _curdBarVisible;
            }
            set
            {
                _curdBarVisible = value;
            }
        }

        [Description("获取或设置一个值，该值表示当前数据是否从数据库实时获取。")]
        public bool RealTime
        {
            get
            {
                return _realTime;
            }
            set
            {
                _realTime = value;
            }
        }

        public DataRow CurrentRow
        {
            get
            {
                // Position indexes Rows, the table's stored order, not its DefaultView, so a
                // Filter or Sort on the view does not change which row this returns.
                return _dataManager.TableBasic.CurrentDataTable.Rows[_listNavigation.Position];
            }
        }

        public DataTable DataList
        {
            get
            {
                // This is the same table object that Filter and Sort act on through its
                // DefaultView.
                return _dataManager.TableBasic.CurrentDataTable;
            }
        }

        public ToolStripPanel TopToolStripPanel
        {
            get
            {
                return this.toolStripContainer1.TopToolStripPanel;
            }
        }

        /// <summary>
        /// Read-only; _state is changed only inside the class.
        /// </summary>
        public DataStateType DataState
        {
            get
            {
                return _state;
            }
        }

        public string PC
        {
            get
            {
                return _pc;
            }
            set
            {
                // The manager checks let this setter run without a manager; the input field, the
                // stored value and the navigation bar are updated either way.
                if ((_dataManager != null) && (_dataManager.TableBasic != null))
                {
                    _dataManager.TableBasic.PC = value;
                }

                // A form without a PC input field simply skips this step.
                ISkyInput input = this.fieldsControl1.Pc;
                if (input != null)
                {
                    input.DefualtValue = value;
                }
                _pc = value;
                // Comparing first avoids a redundant write into the navigation bar, whose PC
                // setter also rewrites its combo box.
                if (_listNavigation.PC != value)
                {
                    _listNavigation.PC = value;
                }

                // During data entry the new PC is recorded without reloading the data.
                if (!_entryData)
                {
                    this.FetchData();
                }

            }
        }

        public string SummaryColValue
        {
            get
            {
                return _summaryColValue;
            }
            set
            {
                // Unlike PC, this always reloads, and the navigation bar is updated only after
                // FetchData returns.
                _summaryColValue = value;
                if ((_dataManager != null) && (_dataManager.TableBasic != null))
                {
                    _dataManager.TableBasic.SummaryColValue = value;
                }

                this.FetchData();

                _listNavigation.SummaryColValue = value;
            }
        }

        public string Where
        {
            get
            {
                // Both return an empty string, not null, when there is no manager yet.
                if (_dataManager != null && _dataManager.TableBasic != null)
                {
                    return _dataManager.TableBasic.Where;
                }
                return "";
            }
        }



        public string BaseWhere
        {
            get
            {
                if (_dataManager != null && _dataManager.TableBasic != null)
                {
                    return _dataManager.TableBasic.BaseWhere;
                }
                return "";
            }
        }

        public string Filter
        {
            get
            {
                // Filter and Sort act only on the current table's default view: no query runs, and
                // both need the manager to exist.
                return _dataManager.TableBasic.CurrentDataTable.DefaultView.RowFilter;
            }
            set
            {

                _dataManager.TableBasic.CurrentDataTable.DefaultView.RowFilter = value;

            }
        }

        public string Sort
        {
            get
            {
                return _dataManager.TableBasic.CurrentDataTable.DefaultView.Sort;
            }
            set
            {

                _dataManager.TableBasic.CurrentDataTable.DefaultView.Sort = value;

            }
        }

        public int MinSbxh
        {
            get
            {
                return this._dataManager.TableBasic.MinSbxh;
            }
            set
            {

                // Keeps TablesBasic, which NewSbxh reads, and the navigation bar on the same
                // minimum sequence number.
                this._dataManager.TableBasic.MinSbxh = value;
                this._listNavigation.MinSbxh = value;

            }
        }

        public string TableName
        {
            get
            {
                // This is the catalog name, the same table that DataManager's SQL statements name.
                return this._dataManager.TableRemark.Name;
            }
        }

        public bool IsTable
        {
            get
            {
                return this._dataManager.TableBasic.IsTable;
            }
        }

        #endregion

        /// <summary>
        /// Runs the shared startup call once, before the first instance is built or a static member
        /// is used.
        /// </summary>
        static DataViewControl()
        {
            ElberexCopyRight.Startup();
        }
    }
}
