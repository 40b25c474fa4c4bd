/*
 * Builds a data-entry panel from column attributes. Initial takes controls named ctr_table__column
 * from a host form, or creates date or text boxes for the remaining columns. AddInput configures
 * each one as an ISkyInput and registers it in _inputControls (display order), ColNameControl (by
 * field name) and _labels. Arrange then lays the visible inputs out in cells according to
 * ReadAlignment and pads the last row with blank controls. Bind pushes a row's values into the
 * inputs, SetDataState switches between entry and read-only, and ValidateInputs and GetTexts
 * collect results. Input events are forwarded to this control's own events, and the layout
 * counters are fields shared with the Designer partial.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.ValidateHandler;
using Sky.Framework.UI;
using Sky.Tax.Factory;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 可编辑区域
    /// </summary>
    public partial class FieldsControl : System.Windows.Forms.UserControl
    {
        //标签宽度、输入框宽度、一格的间距与行高
        private const int LABEL_WIDTH = 120, INPUT_WIDTH = 170, CELL_GAP = 16, ROW_HEIGHT = 28, TOP_LABEL_HEIGHT = 18;

        //按显示顺序的输入控件(含补齐末行的空白控件)
        private readonly List<Control> _inputControls = new List<Control>();
        //输入控件对应的标签
        private readonly Dictionary<Control, Label> _labels = new Dictionary<Control, Label>();

        public FieldsControl()
        {
            // AutoScroll lets rows beyond the control's height be reached by scrolling.
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            _DefaultFont = this.Font;
        }

        /// <summary>
        /// 按列名取输入控件
        /// </summary>
        public Dictionary<string, ISkyInput> ColNameControl { get; } = new Dictionary<string, ISkyInput>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 批次(pc)列的输入控件,没有时为 null
        /// </summary>
        public ISkyInput Pc
        {
            get
            {
                ISkyInput input;
                // The dictionary ignores case, so any casing of the pc column name finds the
                // input.
                return ColNameControl.TryGetValue(ColsRemark.COL_PC_DM, out input) ? input : null;
            }
        }

        /// <summary>
        /// 由控件名 ctr_表名__列名 得到表名与列名
        /// </summary>
        public static bool SplitName(string name, out string table, out string field)
        {
            table = field = null;
            if (name == null || !name.StartsWith("ctr_"))
                return false;
            // The search for "__" starts after the prefix, so the first "__" splits the name. For
            // example, ctr_A__B__C gives table A and field B__C.
            int p = name.IndexOf("__", 4, StringComparison.Ordinal);
            if (p < 0)
                return false;
            table = name.Substring(4, p - 4);
            field = name.Substring(p + 2);
            return true;
        }

        /// <summary>
        /// 按显示顺序的全部输入控件
        /// </summary>
        protected Control[] GetInputControls()
        {
            // This returns a copy, so callers cannot change the list. It includes any padding
            // blank controls.
            return _inputControls.ToArray();
        }

        /// <summary>
        /// 按列属性建立输入控件:窗体上已放置的 ctr_表名__列名 控件移入本控件使用,
        /// 其余列在允许自动生成时新建(日期列为日期框,其余为文本框),
        /// 再按对齐方式排列
        /// </summary>
        public void Initial(ColAttributeCollection cols, Control host)
        {
            IsBusy = true;
            ColAttributes_Value = cols;
            foreach (ColAttribute col in cols)
            {
                InitialingControlEventArgs e = new InitialingControlEventArgs();
                e.ColAttribute = col;
                e.Visible = col.Visible;
                // A handler may change e.Visible here, before the control is looked up or created.
                if (InitialingControl != null)
                    InitialingControl(this, e);
                string name = String.Format(INPUT_CONTROL_FORMAT_NAME, TableName, col.Name);
                // The host is searched recursively; with a null host, every input has to be
                // created automatically.
                Control ct = host == null ? null : host.Controls.Find(name, true).FirstOrDefault();
                // A control found on the host is always used, even when hidden. Without one, a
                // column is skipped if it is hidden or automatic creation is off.
                if (ct == null && (!e.Visible || !AutoAddInput))
                    continue;
                if (ct == null)
                {
                    ct = col.DataType.InputDataType == InputDataType.DAIETIME ? (Control)new DateTimePicker() : new TextBox();
                    // The name must follow the ctr_table__column format, because SetFieldsControl
                    // derives the field name from it.
                    ct.Name = name;
                }
                ISkyInput input = ct as ISkyInput;
                // A found control that is not an ISkyInput is skipped and stays on the host.
                if (input == null)
                    continue;
                AddInput(input, col, e.Visible);
            }
            // Layout runs once after all inputs are added; EndInitial fires only after IsBusy is
            // cleared.
            Arrange();
            IsBusy = false;
            if (EndInitial != null)
                EndInitial(this, EventArgs.Empty);
        }

        private void AddInput(ISkyInput input, ColAttribute col, bool visible)
        {
            Control ct = (Control)input;
            // A control has only one parent, so it is taken off the host form before being added
            // here.
            if (ct.Parent != null)
                ct.Parent.Controls.Remove(ct);
            // This must come before ColNameControl registration below, since for TextBox this call
            // sets FieldName from the control name.
            input.SetFieldsControl(this);
            // An alias already set on the control takes precedence over the attribute's alias.
            if (input.Alias == null || input.Alias.Length == 0)
                input.Alias = col.Alias;
            // For TextBox, this setter also repaints the background pink or white.
            input.IsMustInput = col.IsMustInput;
            input.DefinedDataType = col.DataType;
            input.InputDataType = col.DataType.InputDataType;
            // A length of 0, and any date column, leave the control's own MaxLength unchanged.
            if (col.DataType.Length > 0 && col.DataType.InputDataType != InputDataType.DAIETIME)
                input.MaxLength = col.DataType.Length;
            input.DefualtValue = col.DefaultValue;
            input.ValidateExpressionRemark = col.ValidateExpressionRemark;
            if (!string.IsNullOrEmpty(col.ValidateExpression))
            {
                input.UsedValidateType = UsedValidateType.Expression;
                MyTextBox box = ct as MyTextBox;
                if (box != null)
                    box.ValidateExpression = col.ValidateExpression;
            }
            MyTextBox text = ct as MyTextBox;
            if (text != null)
                text.Rigor = col.DataType.Scale;
            ct.Visible = visible;
            ct.Enter += Input_Enter;
            ct.MouseDown += Input_MouseDown;
            // TabIndex follows insertion order, so Tab moves through inputs in display order.
            ct.TabIndex = _inputControls.Count;
            // A second input with the same field name replaces the first here, but both stay in
            // _inputControls.
            ColNameControl[input.FieldName] = input;
            _inputControls.Add(ct);
            base.Controls.Add(ct);
            // Hidden inputs get no label. Label text is alias, a star if mandatory, then a colon,
            // e.g. "Amount*:".
            if (AutoAddLabel && visible)
            {
                Label lab = new Label();
                lab.Name = String.Format(LABEL_CONTROL_FORMAT_NAME, TableName, col.Name);
                lab.Text = input.Alias + (col.IsMustInput ? "*" : "") + ":";
                lab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lab.AutoEllipsis = true;
                _labels[ct] = lab;
                base.Controls.Add(lab);
            }
            // Validation events are forwarded only for these three types; any other ISkyInput is
            // added without them.
            if (input is TextBox)
            {
                ((TextBox)input).ValidateFaile += Input_ValidateFaile;
                ((TextBox)input).ValidateSucceed += Input_ValidateSucceed;
            }
            else if (input is DateTimePicker)
            {
                ((DateTimePicker)input).ValidateFaile += Input_ValidateFaile;
                ((DateTimePicker)input).ValidateSucceed += Input_ValidateSucceed;
            }
            else if (input is ComboBox)
            {
                ((ComboBox)input).ValidateFaile += Input_ValidateFaile;
                ((ComboBox)input).ValidateSucceed += Input_ValidateSucceed;
            }
        }

        /// <summary>
        /// 改变对齐方式后重新排列
        /// </summary>
        public void SetReadAlignment(ReadAlignmentType readAlignment)
        {
            ReadAlignment = readAlignment;
            Arrange();
        }

        /// <summary>
        /// 按对齐方式把可见的输入控件排成若干列:左右布局标签在输入框左边,上下布局标签在上面;
        /// 末行不满时以空白控件补齐
        /// </summary>
        private void Arrange()
        {
            // Blanks from the previous layout are removed first, so repeated calls do not pile
            // them up.
            foreach (Control blank in _inputControls.FindAll(c => c is BlankControl))
            {
                _inputControls.Remove(blank);
                base.Controls.Remove(blank);
            }
            bool top = ReadAlignment == ReadAlignmentType.TopBottomSingle || ReadAlignment == ReadAlignmentType.TopBottomDouble || ReadAlignment == ReadAlignmentType.TopBottomThree;
            // Top-bottom cells are max(120, 170) + 16 = 186 wide and 46 high; left-right cells are
            // 120 + 170 + 16 = 306 wide and 28 high.
            int cellWidth = (top ? Math.Max(LABEL_WIDTH, INPUT_WIDTH) : LABEL_WIDTH + INPUT_WIDTH) + CELL_GAP;
            int rowHeight = top ? ROW_HEIGHT + TOP_LABEL_HEIGHT : ROW_HEIGHT;
            switch (ReadAlignment)
            {
                case ReadAlignmentType.TopBottomSingle:
                    ReadColumnsCount = 1;
                    break;
                case ReadAlignmentType.LeftRight:
                case ReadAlignmentType.TopBottomDouble:
                    ReadColumnsCount = 2;
                    break;
                case ReadAlignmentType.LeftRightThree:
                case ReadAlignmentType.TopBottomThree:
                    ReadColumnsCount = 3;
                    break;
                default:
                    // NonColumn fits as many cells as the width allows, at least one. For example,
                    // a width of 650 in left-right gives (650 - 16) / 306 = 2.
                    ReadColumnsCount = Math.Max(1, (this.ClientSize.Width - CELL_GAP) / cellWidth);
                    break;
            }
            _X = CELL_GAP / 2;
            // The scroll offset is subtracted because SetBounds positions are relative to the
            // visible area of a scrolled control.
            _Y = 8 - this.VerticalScroll.Value;
            CurrentColumnsCount = 0;
            HaveReadColumnsCount = 0;
            _MaxWidth = 0;
            foreach (Control ct in _inputControls.ToArray())
            {
                // Hidden inputs take no cell, so the following inputs close up the gap.
                if (!ct.Visible)
                    continue;
                Label lab;
                _labels.TryGetValue(ct, out lab);
                int x = _X + CurrentColumnsCount * cellWidth;
                if (top)
                {
                    if (lab != null)
                        lab.SetBounds(x, _Y, INPUT_WIDTH, TOP_LABEL_HEIGHT);
                    ct.SetBounds(x, _Y + TOP_LABEL_HEIGHT, INPUT_WIDTH, ct.Height);
                }
                else
                {
                    if (lab != null)
                        lab.SetBounds(x, _Y + 2, LABEL_WIDTH - 4, ROW_HEIGHT - 6);
                    ct.SetBounds(x + LABEL_WIDTH, _Y + 2, INPUT_WIDTH, ct.Height);
                }
                if (lab != null)
                    lab.TextAlign = top ? System.Drawing.ContentAlignment.BottomLeft : System.Drawing.ContentAlignment.MiddleRight;
                _MaxWidth = Math.Max(_MaxWidth, x + cellWidth);
                HaveReadColumnsCount++;
                CurrentColumnsCount++;
                // When a row fills up, the column counter wraps to 0 and _Y moves down one row.
                if (CurrentColumnsCount == ReadColumnsCount)
                {
                    CurrentColumnsCount = 0;
                    _Y += rowHeight;
                }
            }
            // This pads a partial last row. For example, 5 inputs in 3 columns leave 2 in the last
            // row, so one zero-size blank is appended after every real input.
            while (CurrentColumnsCount > 0 && CurrentColumnsCount < ReadColumnsCount)
            {
                BlankControl blank = new BlankControl();
                blank.SetBounds(_X + CurrentColumnsCount * cellWidth, _Y, 0, 0);
                _inputControls.Add(blank);
                base.Controls.Add(blank);
                CurrentColumnsCount++;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Only NonColumn layout depends on the width, so only it is redone on resize.
            if (ReadAlignment == ReadAlignmentType.NonColumn && _inputControls.Count > 0)
                Arrange();
        }

        /// <summary>
        /// 把数据行的值显示到各输入控件;row 为 null 时清空
        /// </summary>
        public void Bind(DataRow row)
        {
            DataSource = row == null ? null : row.Table;
            foreach (ISkyInput input in ColNameControl.Values)
            {
                input.DataBoundRow = row;
                // Deleted rows, and fields missing from the table, are cleared rather than read.
                if (row == null || row.RowState == DataRowState.Deleted || !row.Table.Columns.Contains(input.FieldName))
                    input.SetNull();
                else
                    input.SetValue(row[input.FieldName]);
            }
            if (AfterDataRowBind != null)
                AfterDataRowBind(this, new DataRowBindEventArgs(row));
        }

        /// <summary>
        /// 改变数据状态:新增时各输入置初值(values 中给出的列取给定值,其余取默认值),
        /// 新增与修改时可输入,其余时只读
        /// </summary>
        public void SetDataState(DataStateType state, IDictionary<string, object> values)
        {
            DataState = state;
            foreach (ISkyInput input in ColNameControl.Values)
            {
                if (state == DataStateType.New)
                {
                    object v;
                    if (values != null && values.TryGetValue(input.FieldName, out v))
                        input.SetNew(v);
                    else
                        input.SetNew();
                }
                // None makes every input read-only; TextBox keeps AlwaysDisabled inputs read-only
                // in any state.
                input.SetEnabled(state != DataStateType.None);
            }
            if (state != DataStateType.None)
            {
                // Focus goes to the first visible input that is not permanently disabled, in
                // display order.
                Control first = _inputControls.Find(c => c.Visible && c is ISkyInput && !((ISkyInput)c).AlwaysDisabled);
                if (first != null)
                    first.Focus();
            }
            if (AfterDataStateChanged != null)
            {
                DataStateChangedEventArgs e = new DataStateChangedEventArgs();
                e.DataState = state;
                AfterDataStateChanged(this, e);
            }
        }

        /// <summary>
        /// 校验全部输入控件,不合的提示信息加入 msgs;全部合格时返回 true
        /// </summary>
        public bool ValidateInputs(List<string> msgs)
        {
            bool ok = true;
            // Every input is checked without stopping at the first failure, so each raises its own
            // validation events and adds its message.
            foreach (Control ct in _inputControls)
            {
                ISkyInput input = ct as ISkyInput;
                if (input == null || input.Validate() == ErrorType.TypeRight)
                    continue;
                ok = false;
                msgs.Add(input.Message);
            }
            return ok;
        }

        /// <summary>
        /// 各输入控件的文本,按列名
        /// </summary>
        public Dictionary<string, string> GetTexts()
        {
            Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (ISkyInput input in ColNameControl.Values)
                texts[input.FieldName] = input.GetValue();
            return texts;
        }

        private void Input_Enter(object sender, EventArgs e)
        {
            if (AfterInputControlGotFocus != null)
                AfterInputControlGotFocus(sender, new InputControlEventArgs());
            // This fires when the entered control's position equals VisibleControlsCount - 1, i.e.
            // the last real input before any padding blank.
            if (AfterLastInputControlGotFoucs != null && _inputControls.IndexOf((Control)sender) == VisibleControlsCount - 1)
                AfterLastInputControlGotFoucs(sender, e);
        }

        private void Input_MouseDown(object sender, MouseEventArgs e)
        {
            ISkyInput input = (ISkyInput)sender;
            // Only right clicks are handled, and only while a handler is attached.
            if (e.Button != MouseButtons.Right || ShowTxtHelperOnCtrlRight == null)
                return;
            ShowHintInfoEventArgs args = new ShowHintInfoEventArgs();
            args.Tag = input;
            // If no helper text is set, the alias is shown.
            args.Message = string.IsNullOrEmpty(input.TxtHelper) ? input.Alias : input.TxtHelper;
            // Adding the input's Left and Top converts the mouse point into this panel's
            // coordinates.
            args.X = ((Control)sender).Left + e.X;
            args.Y = ((Control)sender).Top + e.Y;
            ShowTxtHelperOnCtrlRight(this, args);
        }

        private void Input_ValidateFaile(object sender, DataValidateEventArgs e)
        {
            if (ControlValidateFaile != null)
                ControlValidateFaile(sender, e);
            if (ShowHintInfo != null)
            {
                ShowHintInfoEventArgs args = new ShowHintInfoEventArgs();
                args.Tag = e.Input;
                args.Message = e.Message;
                args.AutoHide = true;
                // The hint is anchored just below the failed input and hides itself.
                args.X = ((Control)sender).Left;
                args.Y = ((Control)sender).Bottom;
                ShowHintInfo(this, args);
            }
        }

        private void Input_ValidateSucceed(object sender, DataValidateEventArgs e)
        {
            if (ControlValidateSucceed != null)
                ControlValidateSucceed(sender, e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Subscribers paint over the default background.
            if (PaintBackground != null)
                PaintBackground(this, e);
        }

        /// <summary>
        /// Runs once before the first FieldsControl is created, covering both partial files.
        /// </summary>
        static FieldsControl()
        {
            ElberexCopyRight.Startup();
        }
    }
}
