/*
 * Drives a data-entry control for one business table. Initial builds a DataManager for the table,
 * sets up the input area, list and navigation bar from its description, and optionally loads data.
 * _state holds None while browsing and New or Modify while editing; SetState enables or disables
 * the list and navigation bar to match. The CRUD toolbar handlers raise Before and After events
 * that let a host cancel or extend each step. A new record is a row from TableBasic.NewRow kept
 * under a fresh GUID until it is saved or cancelled. Import saves each file row the same way and
 * then reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.ImportHandler;
using Sky.Tax.SysPermHelper;
using Sky.Tax.ValidateHandler;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据录入控件:按表说明生成录入区、数据列表、导航栏与增删改工具栏,完成业务表的录入
    /// </summary>
    public partial class DataViewControl : UserControl
    {
        //正在新增的行及其标识
        private DataRow _newRow;
        /// <summary>
        /// GUID under which TableBasic holds the pending new row. Save and cancel use it again to
        /// remove that row.
        /// </summary>
        private string _newRowGuid;

        /// <summary>
        /// Defaults are set before InitializeComponent, because it reads _dataListWidth for the
        /// list's width.
        /// </summary>
        public DataViewControl()
        {
            _dataListVisible = true;
            _dataListWidth = 320;
            _listNavigationVisible = true;
            _autoAddLabel = true;
            _autoAddInput = true;
            _curdBarVisible = true;
            _curdBarEnabled = true;
            _pc = "";
            DataBind = true;
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置初始化后是否自动加载数据
        /// </summary>
        public bool DataBind { get; set; }

        /// <summary>
        /// The Fill control is added to the content panel first and the bottom bars last. WinForms
        /// docks controls in reverse order of addition, so the bars, list and splitter claim their
        /// edges before the input area fills what remains. The navigation buttons pass MoveTo
        /// indexes that may be out of range, and MoveTo clamps them. Most events of the child
        /// controls are re-raised as this control's own events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer1 = new ToolStripContainer();
            this._listNavigation = new ListNavigation();
            this.groupBoxDataList = new GroupBox();
            this.dataListControl1 = new DataListControl();
            this.splitter1 = new Splitter();
            this.groupBoxSingleData = new GroupBox();
            this.fieldsControl1 = new FieldsControl();
            this.curdBar = new CURDToolBar2();
            this.lblMessage = new Label();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();

            this._listNavigation.Dock = DockStyle.None;
            this._listNavigation.Name = "_listNavigation";
            this._listNavigation.FirstRow += delegate { MoveTo(0); };
            this._listNavigation.PrevRow += delegate { MoveTo(this.dataListControl1.RowIndex - 1); };
            this._listNavigation.NextRow += delegate { MoveTo(this.dataListControl1.RowIndex + 1); };
            this._listNavigation.LastRow += delegate { MoveTo(this.dataListControl1.RowCount - 1); };
            this._listNavigation.PCChanged += delegate(object sender, PCChangedEventArgs e) { this.PC = e.PC; };
            this._listNavigation.Find += new FindDataEventHandler(this._listNavigation_Find);
            this._listNavigation.Filtration += new DataRowEventHandler(this._listNavigation_Filtration);
            this._listNavigation.ResortSBXH += new ResortSBXHEventHandler(this._listNavigation_ResortSBXH);
            this._listNavigation.DataImport += new EventHandler(this._listNavigation_DataImport);
            this._listNavigation.ReadAlignmentChanged += delegate(object sender, ReadAlignmentChangedEventArgs e) { this.fieldsControl1.SetReadAlignment(e.ReadAlignment); };
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._listNavigation);

            this.dataListControl1.Dock = DockStyle.Fill;
            this.dataListControl1.Name = "dataListControl1";
            this.dataListControl1.CurrentRowChanged += new CurrentRowChangedEventHandler(this.dataListControl1_CurrentRowChanged);
            this.groupBoxDataList.Controls.Add(this.dataListControl1);
            this.groupBoxDataList.Dock = DockStyle.Left;
            this.groupBoxDataList.Name = "groupBoxDataList";
            this.groupBoxDataList.Width = _dataListWidth;
            this.splitter1.Dock = DockStyle.Left;
            this.splitter1.Name = "splitter1";
            this.splitter1.ControlToHide = this.groupBoxDataList;

            this.fieldsControl1.Dock = DockStyle.Fill;
            this.fieldsControl1.Name = "fieldsControl1";
            this.fieldsControl1.InitialingControl += delegate(object sender, InitialingControlEventArgs e) { if (InitialingControl != null) InitialingControl(this, e); };
            this.fieldsControl1.ControlValidateFaile += delegate(object sender, DataValidateEventArgs e) { if (InputControlValidateFaile != null) InputControlValidateFaile(sender, e); };
            this.fieldsControl1.ControlValidateSucceed += delegate(object sender, DataValidateEventArgs e) { if (InputControlValidateSucceed != null) InputControlValidateSucceed(sender, e); };
            this.fieldsControl1.AfterInputControlGotFocus += delegate(object sender, InputControlEventArgs e) { if (AfterInputControlGotFocus != null) AfterInputControlGotFocus(sender, e); };
            this.fieldsControl1.AfterDataStateChanged += delegate(object sender, DataStateChangedEventArgs e) { if (AfterDataStateChanged != null) AfterDataStateChanged(this, e); };
            this.fieldsControl1.AfterDataRowBind += delegate(object sender, DataRowBindEventArgs e) { if (AfterDataRowBind != null) AfterDataRowBind(this, e); };
            this.fieldsControl1.ShowHintInfo += delegate(object sender, ShowHintInfoEventArgs e) { if (ShowHintInfo != null) ShowHintInfo(this, e); };
            this.fieldsControl1.ShowTxtHelperOnCtrlRight += new ShowHintInfoEventHandler(this.fieldsControl1_ShowTxtHelper);
            this.fieldsControl1.PaintBackground += delegate(object sender, PaintEventArgs e) { if (AfterPaintBackground != null) AfterPaintBackground(this, e); };
            this.groupBoxSingleData.Controls.Add(this.fieldsControl1);
            this.groupBoxSingleData.Dock = DockStyle.Fill;
            this.groupBoxSingleData.Name = "groupBoxSingleData";

            this.curdBar.Dock = DockStyle.Bottom;
            this.curdBar.Name = "curdBar";
            this.curdBar.AddData += new DataRowEventHandler(this.curdBar_AddData);
            this.curdBar.ModifyData += new DataRowEventHandler(this.curdBar_ModifyData);
            this.curdBar.DeleteData += new DataRowEventHandler(this.curdBar_DeleteData);
            this.curdBar.SaveData += new DataSaveEventHandler(this.curdBar_SaveData);
            this.curdBar.CancelData += new DataRowEventHandler(this.curdBar_CancelData);
            this.curdBar.AfterCancelData += delegate(object sender, DataRowEventArgs e) { if (AfterCancelData != null) AfterCancelData(this, e); };
            this.curdBar.AfterBeginEdit += delegate(object sender, EventArgs e) { if (CURDBarBeginEdit != null) CURDBarBeginEdit(this, e); };
            this.curdBar.AfterEndEdit += delegate(object sender, EventArgs e) { if (CURDBarEndEdit != null) CURDBarEndEdit(this, e); };

            this.lblMessage.Dock = DockStyle.Bottom;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Height = 22;
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;

            this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBoxSingleData);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitter1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBoxDataList);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.curdBar);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lblMessage);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "DataViewControl";
            this.Size = new Size(900, 560);
            this.toolStripContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container; base.Dispose disposes the child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 按表名初始化:读表说明与列属性,生成输入控件(host 上已放置的 ctr_表名__列名 控件移入使用),
        /// 建立列表与导航栏,DataBind 为 true 时加载数据
        /// </summary>
        public void Initial(string tableName, TaxPerm formPerm, Control host)
        {
            // BeforeInitial fires outside the try, so an exception thrown by a handler reaches the
            // caller. Failures during setup are caught instead: the message goes to _message and
            // InitialFaile is raised.
            if (BeforeInitial != null)
                BeforeInitial(this, EventArgs.Empty);
            try
            {
                _formPerm = formPerm;
                _dataManager = new DataManager(tableName);
                _dataManager.DataRowValidateFaile += delegate(object sender, DataValidateEventArgs e) { if (InputControlValidateFaile != null) InputControlValidateFaile(this, e); };
                bool isTable = _dataManager.TableBasic.IsTable;
                fieldsControl1.TableName = _dataManager.TableRemark.Name;
                fieldsControl1.AutoAddLabel = _autoAddLabel;
                fieldsControl1.AutoAddInput = _autoAddInput;
                // The host's GetNewValue delegate is given to the input area and is also used by
                // NewRowValues for sbxh.
                fieldsControl1.GetNewValue = GetNewValue;
                fieldsControl1.Initial(_dataManager.ColAttributes, host);
                fieldsControl1.SetDataState(DataStateType.None, null);
                dataListControl1.Initial(_dataManager.TableRemark, _dataManager.ColAttributes);
                _listNavigation.Initial(_dataManager.TableRemark, _dataManager.ColAttributes, isTable);
                groupBoxDataList.Visible = splitter1.Visible = _dataListVisible;
                groupBoxDataList.Width = _dataListWidth;
                _listNavigation.Visible = _listNavigationVisible;
                // When the object is not a table, the CRUD bar stays hidden.
                curdBar.Visible = _curdBarVisible && isTable;
                curdBar.Enabled = _curdBarEnabled;
                SetName();
                // _initialized is set before FetchData, which does nothing while it is false.
                _initialized = true;
                if (DataBind)
                    FetchData();
                if (EndInitial != null)
                    EndInitial(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _message = ex.Message;
                if (InitialFaile != null)
                    InitialFaile(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 按当前条件(当前企业、申报年月、批次)重新读取数据,保留列表的过滤与排序
        /// </summary>
        public void FetchData()
        {
            if (!_initialized)
                return;
            if (BeforeLoadData != null)
                BeforeLoadData(this, EventArgs.Empty);
            // The previous table is captured first so its row filter and sort can be copied onto
            // the freshly fetched table, keeping the user's filter.
            DataTable old = _dataManager.TableBasic.CurrentDataTable;
            dataListControl1.LoadData(new DataListControl.DataLoadHelper(delegate
            {
                DataTable dt = _dataManager.FetchData();
                if (old != null)
                {
                    dt.DefaultView.RowFilter = old.DefaultView.RowFilter;
                    dt.DefaultView.Sort = old.DefaultView.Sort;
                }
                return dt;
            }));
            // The batch list holds the batches present in the data, plus the current _pc when it
            // is non-empty and not yet used by any row.
            List<string> pcs = _dataManager.HasPCColumn ? _dataManager.GetPCList() : new List<string>();
            if (!string.IsNullOrEmpty(_pc) && !pcs.Contains(_pc))
                pcs.Add(_pc);
            _listNavigation.SetPCList(pcs);
            _listNavigation.PC = _pc;
            ShowCurrent(dataListControl1.CurrentRow);
            if (AfterLoadData != null)
                AfterLoadData(this, EventArgs.Empty);
        }

        /// <summary>
        /// 显示当前行:录入区显示其值,导航栏显示其位置
        /// </summary>
        private void ShowCurrent(DataRow row)
        {
            _dataManager.TableBasic.SetCurrentRow(row);
            DataTable dt = _dataManager.TableBasic.CurrentDataTable;
            // Position is the row's index in the underlying table, while the record info uses the
            // list's own index and count.
            _listNavigation.Position = row == null ? -1 : dt.Rows.IndexOf(row);
            _listNavigation.SetRecordInfo(dataListControl1.RowIndex, dataListControl1.RowCount);
            fieldsControl1.Bind(row);
            curdBar.SetState(_state != DataStateType.None, row != null);
        }

        private void dataListControl1_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            // While editing, list changes are ignored, so the input area keeps the row being
            // edited.
            if (_state == DataStateType.None && _initialized)
                ShowCurrent(e.Row);
        }

        private void MoveTo(int index)
        {
            // Navigation is blocked during editing and on an empty list.
            if (_state != DataStateType.None || dataListControl1.RowCount == 0)
                return;
            // Clamps the index to 0..RowCount-1. With 5 rows, Next at the last row asks for 5 and
            // stays at 4; Prev at the first row asks for -1 and stays at 0.
            dataListControl1.RowIndex = Math.Max(0, Math.Min(index, dataListControl1.RowCount - 1));
        }

        /// <summary>
        /// 改变数据状态:编辑中列表与导航栏不可用
        /// </summary>
        private void SetState(DataStateType state, IDictionary<string, object> values)
        {
            _state = state;
            // _entryData is true in New and Modify, which disables the list and navigation so the
            // current row cannot change under the editor.
            _entryData = state != DataStateType.None;
            lblMessage.ForeColor = SystemColors.ControlText;
            lblMessage.Text = state == DataStateType.New ? TEXT_NEW : (state == DataStateType.Modify ? TEXT_MODIFY : "");
            dataListControl1.Enabled = !_entryData;
            _listNavigation.Enabled = !_entryData;
            fieldsControl1.SetDataState(state, values);
            curdBar.SetState(_entryData, dataListControl1.CurrentRow != null);
        }

        /// <summary>
        /// 新增记录的初值:当前批次、当前申报年月与企业、新的申报序号
        /// </summary>
        private Dictionary<string, object> NewRowValues()
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            ColsRemarkCollection cols = _dataManager.TableRemark.Cols;
            // Each initial value is set only when the table has that column. sbny and hgqydm also
            // require a current setting to exist.
            if (cols[ColsRemark.COL_PC_DM] != null)
                values[ColsRemark.COL_PC_DM] = _pc;
            if (cols["sbny"] != null && TablesBasic.CurrentSetting("SBNY") != null)
                values["sbny"] = TablesBasic.CurrentSetting("SBNY");
            if (cols["hgqydm"] != null && TablesBasic.CurrentSetting("HGQYDM") != null)
                values["hgqydm"] = TablesBasic.CurrentSetting("HGQYDM");
            // If the host supplies GetNewValue, it decides the next sbxh from the list and batch;
            // otherwise DataManager.NewSbxh computes it.
            if (cols["sbxh"] != null)
                values["sbxh"] = GetNewValue != null ? GetNewValue(DataList, _pc) : _dataManager.NewSbxh();
            return values;
        }

        /// <summary>
        /// 新行各列的初值:给定值,否则列定义的默认值
        /// </summary>
        private void FillNewRow(DataRow row, Dictionary<string, object> values)
        {
            foreach (ColsRemark col in _dataManager.TableRemark.Cols)
            {
                object v;
                string error;
                // Given values take precedence over column defaults. Both are converted from text
                // by the column's data type.
                string text = values.ContainsKey(col.Name) ? Convert.ToString(values[col.Name]) : col.DefaultValue;
                // If the row's table lacks the column, or the text fails conversion, the cell is
                // left as created.
                if (row.Table.Columns.Contains(col.Name) && col.DataType.TryConvert(text, out v, out error))
                    row[col.Name] = v;
            }
        }

        private void curdBar_AddData(object sender, DataRowEventArgs e)
        {
            // The GUID is assigned before BeforeNewData, so handlers see the key the new row will
            // use.
            e.RowGUID = Guid.NewGuid().ToString();
            if (BeforeNewData != null)
                BeforeNewData(this, e);
            if (e.Cancel)
                return;
            Dictionary<string, object> values = NewRowValues();
            _newRowGuid = e.RowGUID;
            _newRow = _dataManager.TableBasic.NewRow(_newRowGuid);
            FillNewRow(_newRow, values);
            fieldsControl1.Bind(_newRow);
            // The row is bound before SetState, so the input area already shows the new row when
            // it switches to New with the same initial values.
            SetState(DataStateType.New, values);
            if (AfterNewData != null)
                AfterNewData(this, e);
        }

        private void curdBar_ModifyData(object sender, DataRowEventArgs e)
        {
            // With no current row there is nothing to modify, so the toolbar is told the action
            // was cancelled.
            if (dataListControl1.CurrentRow == null)
            {
                e.Cancel = true;
                return;
            }
            OnBeforeModifyData(e);
            if (e.Cancel)
                return;
            SetState(DataStateType.Modify, null);
            if (AfterUpdateData != null)
                AfterUpdateData(this, e);
        }

        private void curdBar_DeleteData(object sender, DataRowEventArgs e)
        {
            DataRow row = dataListControl1.CurrentRow;
            if (row == null)
                return;
            if (BeforeDeleteData != null)
                BeforeDeleteData(this, e);
            if (e.Cancel)
                return;
            _dataManager.DeleteRow(row);
            // ShowCurrent then displays whatever row the list now holds as current, or nothing.
            ShowCurrent(dataListControl1.CurrentRow);
            if (AfterDeleteData != null)
                AfterDeleteData(this, e);
        }

        /// <summary>
        /// 保存:先校验各输入,再按列定义转换写入行并做行校验,都合格才写入数据库;
        /// 不合格时录入区下方显示提示信息,仍处于编辑中
        /// </summary>
        private void curdBar_SaveData(object sender, DataSaveEventArgs e)
        {
            bool isNew = _state == DataStateType.New;
            // The row to save is the pending new row in New state, and the list's current row
            // otherwise.
            DataRow row = isNew ? _newRow : dataListControl1.CurrentRow;
            e.RowGUID = isNew ? _newRowGuid : null;
            if (BeforeInsertData != null)
                BeforeInsertData(this, e);
            // Either Cancel, or a handler clearing IsContinue, stops the save before validation.
            if (e.Cancel || !e.IsContinue)
                return;
            if (BeforeAppendColValue != null)
                BeforeAppendColValue(this, e);
            List<string> msgs = new List<string>();
            // Because && short-circuits, SaveRow converts and writes the texts only after every
            // input passes validation. Both add their messages to msgs.
            bool ok = fieldsControl1.ValidateInputs(msgs) && _dataManager.SaveRow(row, fieldsControl1.GetTexts(), isNew, msgs);
            AfterDataValidateEventArgs args = new AfterDataValidateEventArgs(msgs, ok ? ErrorType.TypeRight : ErrorType.ERROR);
            if (AfterDataRowValidated != null)
                AfterDataRowValidated(this, args);
            if (!ok)
            {
                // On failure the control stays in editing state. IsContinue false and the messages
                // in MsgList tell the toolbar the save did not go through, and the label shows the
                // messages in red.
                e.IsContinue = false;
                e.MsgList.AddRange(msgs);
                _message = string.Join("；", msgs.ToArray());
                lblMessage.ForeColor = Color.Red;
                lblMessage.Text = _message;
                return;
            }
            _message = "";
            // Once the new record is saved, its pending entry is dropped by GUID.
            if (isNew)
                _dataManager.TableBasic.RemoveNewRow(_newRowGuid);
            _newRow = null;
            SetState(DataStateType.None, null);
            // A new record may introduce a new batch, so the batch list is rebuilt.
            if (isNew && _dataManager.HasPCColumn)
                _listNavigation.SetPCList(_dataManager.GetPCList());
            dataListControl1.SelectRow(row);
            ShowCurrent(row);
            if (AfterInsertData != null)
                AfterInsertData(this, e);
        }

        private void curdBar_CancelData(object sender, DataRowEventArgs e)
        {
            e.RowGUID = _newRowGuid;
            if (BeforeCancelData != null)
                BeforeCancelData(this, e);
            if (e.Cancel)
                return;
            // Only a pending new row is removed. In Modify state the list row is kept, and
            // ShowCurrent rebinds the input area to the list's current row.
            if (_state == DataStateType.New)
                _dataManager.TableBasic.RemoveNewRow(_newRowGuid);
            _newRow = null;
            SetState(DataStateType.None, null);
            ShowCurrent(dataListControl1.CurrentRow);
        }

        /// <summary>
        /// 查找:从当前记录的下一条起,所选列包含所输文本的第一条记录成为当前记录
        /// </summary>
        private void _listNavigation_Find(object sender, FindDataEventArgs e)
        {
            DataView view = DataList.DefaultView;
            // The search starts at the row after the current one and wraps around. With 5 rows and
            // current index 3, indexes 4, 0, 1, 2 and 3 are tried, so the current row is checked
            // last. An empty view skips the loop and shows the not-found message.
            for (int i = 1; i <= view.Count; i++)
            {
                int index = (dataListControl1.RowIndex + i) % view.Count;
                // Case-insensitive substring match on the text of the chosen column.
                if (Convert.ToString(view[index][e.ColName]).IndexOf(e.ColValue, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    MoveTo(index);
                    return;
                }
            }
            lblMessage.Text = "没有找到符合条件的记录";
        }

        private void _listNavigation_Filtration(object sender, DataRowEventArgs e)
        {
            FiltrationDataEvenArgs args = new FiltrationDataEvenArgs();
            // Handlers of FiltrationData may rewrite Where and Sort or cancel. The results are
            // applied through the Filter and Sort properties.
            args.Where = _listNavigation.FilterExpression;
            args.Sort = Sort;
            if (FiltrationData != null)
                FiltrationData(this, args);
            if (args.Cancel)
                return;
            Filter = args.Where;
            Sort = args.Sort;
            ShowCurrent(dataListControl1.CurrentRow);
        }

        private void _listNavigation_ResortSBXH(object sender, ResortSBXHEventArgs e)
        {
            // After renumbering from MinSbxh, the data is fetched again so the list shows the new
            // sequence numbers.
            _dataManager.ResortSbxh(e.MinSbxh);
            FetchData();
        }

        /// <summary>
        /// 右击输入框:没有使用者处理时在帮助窗口中显示各列的输入说明
        /// </summary>
        private void fieldsControl1_ShowTxtHelper(object sender, ShowHintInfoEventArgs e)
        {
            // A host handler replaces the built-in help entirely.
            if (ShowTxtHelper != null)
            {
                ShowTxtHelper(this, e);
                return;
            }
            // One help window is reused. A new one is created only if none exists or the existing
            // one has been disposed, for example by being closed.
            if (_helpContext == null || _helpContext.IsDisposed)
                _helpContext = new FrmHelpContext();
            // e.Tag must be the ISkyInput that was right-clicked; its FieldName selects which
            // column's help is shown.
            _helpContext.ShowHelp(_dataManager.TableRemark, ((ISkyInput)e.Tag).FieldName);
            // When the runtime exists, the window is shown through it; otherwise it opens as a
            // plain modeless form.
            if (RunningBase.Global != null)
                RunningBase.Global.ShowForm(_helpContext);
            else
                _helpContext.Show();
        }

        /// <summary>
        /// 从样本文件导入:选择文件,读出数据(使用者可自行读取,否则按文本文件读取:
        /// 首行为列名或列标题,以制表符或逗号分隔),校验后逐行写入当前批次
        /// </summary>
        private void _listNavigation_DataImport(object sender, EventArgs e)
        {
            // Each stage (file filter, chosen file, loading, import) raises an event a host can
            // use to change the input or cancel.
            BeforeChoiceFileEventArgs before = new BeforeChoiceFileEventArgs("文本文件(*.txt;*.csv)|*.txt;*.csv|所有文件(*.*)|*.*");
            if (BeforeChoiceImportFile != null)
                BeforeChoiceImportFile(this, before);
            if (before.Cancel)
                return;
            string fileName;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = before.Filter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }
            AfterChoiceFileEventArgs after = new AfterChoiceFileEventArgs(fileName);
            if (AfterChoiceImportFile != null)
                AfterChoiceImportFile(this, after);
            if (after.Cancel)
                return;
            LoadSourceFileEventArgs load = new LoadSourceFileEventArgs(fileName);
            if (LoadSourceFile != null)
                LoadSourceFile(this, load);
            // A host that fills load.Data replaces the built-in text reader.
            DataTable data = load.Data ?? ReadTextFile(fileName);
            BeforeImportEventArgs import = new BeforeImportEventArgs(data);
            if (BeforeImportData != null)
                BeforeImportData(this, import);
            if (import.Cancel)
                return;
            List<string> msgs = ImportData(data);
            // The data is fetched again even when some rows failed, so the rows that did save
            // appear in the list.
            FetchData();
            lblMessage.ForeColor = msgs.Count == 0 ? SystemColors.ControlText : Color.Red;
            // The count appears only when no row failed, so the number of rows read equals the
            // number saved.
            lblMessage.Text = msgs.Count == 0 ? string.Format("导入{0}条记录", data.Rows.Count) : string.Join("；", msgs.ToArray());
        }

        /// <summary>
        /// 读文本样本文件:首行为列名或列标题,制表符或逗号分隔
        /// </summary>
        public static DataTable ReadTextFile(string fileName)
        {
            DataTable dt = new DataTable();
            string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);
            if (lines.Length == 0)
                return dt;
            // The separator is chosen from the header line: any tab means tab-separated, and
            // otherwise commas are used.
            char sep = lines[0].IndexOf('\t') >= 0 ? '\t' : ',';
            foreach (string name in lines[0].Split(sep))
                dt.Columns.Add(name.Trim());
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] values = lines[i].Split(sep);
                DataRow row = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count && c < values.Length; c++)
                    row[c] = values[c].Trim();
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 把读出的数据逐行作为新记录保存(列按列名或标题对应);返回不合格行的提示信息
        /// </summary>
        public List<string> ImportData(DataTable data)
        {
            List<string> all = new List<string>();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataColumn dc in data.Columns)
                {
                    // A file column is matched by column name first and then by title. Columns
                    // that match neither are ignored.
                    ColsRemark col = _dataManager.TableRemark.Cols[dc.ColumnName]
                        ?? _dataManager.TableRemark.Cols.Find(c => c.Alias == dc.ColumnName);
                    if (col != null)
                        texts[col.Name] = Convert.ToString(data.Rows[i][dc]);
                }
                // Each imported row starts with the same initial values as a manual add, including
                // its own new sbxh. The file's texts then go through SaveRow's conversion and
                // validation.
                Dictionary<string, object> values = NewRowValues();
                string guid = Guid.NewGuid().ToString();
                DataRow row = _dataManager.TableBasic.NewRow(guid);
                FillNewRow(row, values);
                List<string> msgs = new List<string>();
                // i+1 counts data rows from 1, so the header line and skipped blank lines do not
                // count toward it.
                if (!_dataManager.SaveRow(row, texts, true, msgs))
                    all.Add(string.Format("第{0}行:{1}", i + 1, string.Join(",", msgs.ToArray())));
                // The pending entry is removed whether or not the save succeeded, so no new row
                // stays pending after an import.
                _dataManager.TableBasic.RemoveNewRow(guid);
            }
            return all;
        }
    }
}
