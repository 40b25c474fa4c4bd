/*
 * Implements ISkyInput for the validating TextBox. FieldsControl calls SetFieldsControl when
 * adding the input, SetValue or SetNull when binding a row, and SetEnabled when the data state
 * changes. Validate chains the must-input and type check, the range and decimal-place check, and
 * the expression check, keeping the first error, then reports it through SkyInputs.Report using
 * ValidateSucceed and ValidateFaile.
 */
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.ValidateHandler;
using Sky.Tax.SysPermHelper;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Framework.UI;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 输入控件的类型为数值型时，该控件的输入控制(本控件继承自微软标准控件TextBox，并对输入数据进行了强控制)
    /// </summary>
    public partial class TextBox : MyTextBox, ISkyInput
    {
        public TextBox()
        {
            // The lists and the error state are set up here so that none of them is null after
            // construction.
            DependentControls_Value = new System.Collections.ArrayList();
            Attributes_Value = new AttributeCollection();
            ErrorType_Value = ErrorType.TypeRight;
        }

        #region ISkyInput 方法

        public void SetEnabled(bool enabled)
        {
            // AlwaysDisabled keeps the box read-only even when enabling, and a read-only box drops
            // out of the Tab order.
            this.ReadOnly = !enabled || AlwaysDisabled;
            this.TabStop = !this.ReadOnly;
            if (this.ReadOnly)
                this.BackColor = ContrlBackColor.InputControlDisabled;
            else
                this.BackColor = IsMustInput ? ContrlBackColor.InputControlMustInput : ContrlBackColor.InputControl;
        }

        public string GetValue()
        {
            return this.Text.Trim();
        }

        public void SetValue(object value)
        {
            if (value is decimal && DefinedDataType != null)
                this.Text = ((decimal)value).ToString("F" + DefinedDataType.Scale, System.Globalization.CultureInfo.InvariantCulture);
            else
                this.Text = Sky.Framework.Tools.StringTools.NoNUll(value);
        }

        public void SetNull()
        {
            this.Text = "";
        }

        /// <summary>
        /// 新增时置初值:给出参数时取第一个参数,否则取默认值
        /// </summary>
        public void SetNew(params object[] args)
        {
            SkyInputs.SetNew(this, args);
        }

        /// <summary>
        /// 从绑定的数据行重新取值
        /// </summary>
        public void RefreshValue()
        {
            SkyInputs.RefreshValue(this);
        }

        /// <summary>
        /// 校验输入:必输、数据类型、数值范围与校验表达式;不合时 Message 为提示信息
        /// </summary>
        public ErrorType Validate()
        {
            string text = GetValue();
            string error = SkyInputs.CheckMustAndType(this, text);
            if (error == null)
                new ControlValidate(InputDataType, MinValue, MaxValue, Rigor, MaxLength).Validate(text, out error);
            // The pattern is applied only to non-empty text, and only when expression validation
            // is selected.
            if (error == null && UsedValidateType == UsedValidateType.Expression && text.Length > 0 && !string.IsNullOrEmpty(ValidateExpression)
                && !System.Text.RegularExpressions.Regex.IsMatch(text, ValidateExpression))
                error = "格式不正确:" + ValidateExpressionRemark;
            return SkyInputs.Report(this, error, ValidateSucceed, ValidateFaile);
        }

        /// <summary>
        /// 加入分组控件:由控件名 ctr_表名__列名 得到表名与字段名
        /// </summary>
        public void SetFieldsControl(FieldsControl control)
        {
            FieldsControl = control;
            string table, field;
            // If the name does not follow the ctr_table__column format, TableName and FieldName
            // keep their previous values.
            if (FieldsControl.SplitName(this.Name, out table, out field))
            {
                TableName_Value = table;
                FieldName = field;
            }
        }

        public void RefreshDependentValue()
        {
            SkyInputs.RefreshDependentValue(this);
        }

        #endregion

        /// <summary>
        /// Runs once before the first TextBox; the base MyTextBox static constructor runs
        /// separately.
        /// </summary>
        static TextBox()
        {
            ElberexCopyRight.Startup();
        }
    }
}
