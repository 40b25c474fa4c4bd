/*
 * A date input built on a masked text box that holds the state the ISkyInput interface asks for.
 * Values come in through SetValue, which formats DateTime values to the mask, and go out through
 * GetValue, which returns an empty string for an untouched mask. Validate, SetNew, RefreshValue
 * and RefreshDependentValue pass this control to the SkyInputs helpers. Validate stores the
 * checked text in ResultValue and hands both validation events to SkyInputs.Report.
 * SetFieldsControl must be called, with Name already set, before TableName and FieldName have
 * values.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;

using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.ValidateHandler;
using Sky.Tax.Resource;
using Sky.Framework.UI;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// A masked date input that implements ISkyInput, so FieldsControl can bind, validate and
    /// default it like the other inputs.
    /// </summary>
    public class DateTimePicker : MaskedTextBox, ISkyInput
    {
        static DateTimePicker()
        {
            ElberexCopyRight.Startup();
        }

        public DateTimePicker()
        {
            // The mask takes four digits, a dash, two digits, a dash and two digits: the
            // yyyy-MM-dd layout that SetValue writes and GetValue reads back.
            this.Mask = "0000-00-00";
            this._inputDataType = InputDataType.DAIETIME;
            this._dependentControls = new ArrayList();
            this._attributes = new AttributeCollection();
            // A new control starts with ErrorType.TypeRight, an empty dependency list and an empty
            // attribute collection.
            this._errorType = ErrorType.TypeRight;
        }

        #region ISkyInput 方法

        public void SetEnabled(bool enabled)
        {
            // AlwaysDisabled wins even for SetEnabled(true). TabStop follows ReadOnly so that
            // keyboard focus skips a read-only box.
            this.ReadOnly = !enabled || AlwaysDisabled;
            this.TabStop = !this.ReadOnly;
            // Colour precedence: read-only first, then must-input, then the normal input colour.
            this.BackColor = this.ReadOnly ? ContrlBackColor.InputControlDisabled
                : (IsMustInput ? ContrlBackColor.InputControlMustInput : ContrlBackColor.InputControl);
        }

        /// <summary>
        /// 输入的日期(yyyy-MM-dd);一位未输时为空串,输了一部分时为所输文本
        /// </summary>
        public string GetValue()
        {
            // An untouched mask still holds its literal dashes, so they are removed before testing
            // for emptiness. A box showing only the separators returns an empty string, while any
            // typed digit makes the method return the whole trimmed text, complete or not.
            if (!this.MaskCompleted && this.Text.Replace("-", "").Trim().Length == 0)
                return "";
            return this.Text.Trim();
        }

        public void SetValue(object value)
        {
            // A DateTime is formatted to match the mask; anything else, null included, goes
            // through StringTools.NoNUll.
            if (value is System.DateTime)
                this.Text = ((System.DateTime)value).ToString("yyyy-MM-dd");
            else
                this.Text = Sky.Framework.Tools.StringTools.NoNUll(value);
            // ResultValue is refreshed from the text the mask now holds, so it has the same form
            // GetValue will return later.
            _resultValue = GetValue();
        }

        public void SetNull()
        {
            // Clearing goes through SetValue, so ResultValue is refreshed the same way as on any
            // other assignment.
            SetValue(null);
        }

        public void SetNew(params object[] args)
        {
            SkyInputs.SetNew(this, args);
        }

        public void RefreshValue()
        {
            SkyInputs.RefreshValue(this);
        }

        /// <summary>
        /// 校验:必输,且须为有效日期
        /// </summary>
        public ErrorType Validate()
        {
            string text = GetValue();
            string error = SkyInputs.CheckMustAndType(this, text);
            // ResultValue takes the checked text before the report, whether or not the check found
            // an error.
            _resultValue = text;
            // Report receives the error text and the current delegates of both events, and its
            // ErrorType is what Validate returns.
            return SkyInputs.Report(this, error, ValidateSucceed, ValidateFaile);
        }

        public void SetFieldsControl(FieldsControl control)
        {
            FieldsControl = control;
            // Both TableName and FieldName are assigned only here, split out of the control's
            // Name, so the Name must be final before this call.
            FieldsControl.SplitName(this.Name, out _tableName, out _fieldName);
        }

        public void RefreshDependentValue()
        {
            SkyInputs.RefreshDependentValue(this);
        }

        #endregion

        #region Events
        public event DataValidateEventHandler ValidateFaile;

        public event DataValidateEventHandler ValidateSucceed;

        /// <summary>
        /// Set only by SetFieldsControl; null until then.
        /// </summary>
        public FieldsControl FieldsControl { get; private set; }

        private InputDataType _inputDataType;

        public InputDataType InputDataType
        {
            get
            {
                return _inputDataType;
            }
            set
            {
                _inputDataType = value;
            }
        }


        private UsedValidateType _usedValidateType;

        /// <summary>
        /// 2010-09-06用于表达数据类型的合法性验证功能
        /// </summary>
        public UsedValidateType UsedValidateType
        {
            get { return _usedValidateType; }
            set { _usedValidateType = value; }
        }

        #endregion

        #region Interface

        private bool _isTraceLog;

        /// <summary>
        /// 2010-08-16 实现数据绑定接口的日志追踪属性
        /// </summary>
        public bool IsTraceLog
        {
            get { return _isTraceLog; }
            set { _isTraceLog = value; }
        }


        DataRow _dataBoundRow;

        /// <summary>
        /// 2010-08-16 实现数据绑定接口的绑定行
        /// </summary>
        public DataRow DataBoundRow
        {
            get { return _dataBoundRow; }
            set { _dataBoundRow = value; }
        }

        ArrayList _dependentControls;

        /// <summary>
        /// 2010-07-19 实现数据绑定接口的依赖关系
        /// </summary>
        public ArrayList DependentControls
        {
            // Read-only reference, so callers change dependencies through the list itself, not by
            // replacing it.
            get { return _dependentControls; }
        }

        private DefinedDataType _definedDataType;

        /// <summary>
        /// 2010-10-13 获取数据类型的方法
        /// </summary>
        public DefinedDataType DefinedDataType
        {
            get { return _definedDataType; }
            set { _definedDataType = value; }
        }


        /// <summary>
        /// When set, the input stays disabled whatever the edit state is.
        /// </summary>
        public bool AlwaysDisabled { get; set; }

        private string _validateExpression;

        /// <summary>
        /// Written by SetValue, by Validate and through the public setter.
        /// </summary>
        private string _resultValue;

        /// <summary>
        /// 数据验证的结果集
        /// </summary>
        public string ResultValue
        {
            get { return _resultValue; }
            set { _resultValue = value; }
        }


        /// <summary>
        /// Get/Set IDataBoundControl验证的表达式
        /// </summary>
        public string ValidateExpression
        {
            // The expression is stored in _validateExpression and its remark in _validateExpressionRemark.
            get { return _validateExpression; }
            set { _validateExpression = value; }
        }

        private string _validateExpressionRemark;
        /// <summary>
        /// Get/Set IDataBoundControl验证的表达式的说明
        /// 应字段中文+包含的关键字 如：报表期 yyyyMMdd
        /// </summary>
        public string ValidateExpressionRemark
        {
            get { return _validateExpressionRemark; }
            set { _validateExpressionRemark = value; }
        }

        private AttributeCollection _attributes;
        public AttributeCollection Attributes
        {
            get
            {
                return _attributes;
            }
        }

        private string _fieldName;

        /// <summary>
        /// 数据库列名字
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            // Only this control assigns the bound column name.
            private set { _fieldName = value; }
        }

        private string _alias;

        /// <summary>
        /// 当前列的汉化名
        /// </summary>
        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        private string _tableName;

        /// <summary>
        /// 当前列的所属表物理表名
        /// </summary>
        public string TableName
        {
            // Read-only, so callers cannot rebind the table name.
            get { return _tableName; }

        }
        private string _defualtValue;

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefualtValue
        {
            // The default value for new rows. DataViewControl.PC writes the current PC here for
            // the PC input.
            get { return _defualtValue; }
            set { _defualtValue = value; }
        }

        /// <summary>
        /// Also selects the must-input background colour in SetEnabled.
        /// </summary>
        private bool _isMustInput;

        /// <summary>
        /// 是否必须为录入的内容
        /// </summary>
        public bool IsMustInput
        {
            get { return _isMustInput; }
            set { _isMustInput = value; }
        }

        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        private string _txtHelper;

        public string TxtHelper
        {
            get { return _txtHelper; }
            set { _txtHelper = value; }
        }

        /// <summary>
        /// Starts as TypeRight from the constructor; in this class only the property setter changes
        /// it afterwards.
        /// </summary>
        private ErrorType _errorType;

        /// <summary>
        /// 声明错误类型
        /// </summary>
        public ErrorType ErrorType
        {
            get { return _errorType; }
            set { _errorType = value; }
        }

        #endregion

    }
}
