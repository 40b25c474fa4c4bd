/*
 * These are the shared bodies of the ISkyInput methods, so the text, combo and date inputs each
 * forward to one copy. SetNew and RefreshValue push a value into an input. RefreshDependentValue
 * makes every dependent input reload from its own bound row. CheckMustAndType turns the text into
 * an error string or null, and Report turns that result into the input's ErrorType and Message and
 * raises the matching success or failure event.
 */
using System.Data;
using Sky.Framework;
using Sky.Tax.ValidateHandler;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 各输入控件(TextBox、ComboBox、DateTimePicker)共用的 ISkyInput 方法
    /// </summary>
    internal static class SkyInputs
    {
        /// <summary>
        /// 新增时置初值:给出参数时取第一个参数,否则取默认值
        /// </summary>
        internal static void SetNew(ISkyInput input, object[] args)
        {
            // A null first argument falls back to the default, as if no argument were given; extra
            // arguments are ignored.
            input.SetValue(args != null && args.Length > 0 && args[0] != null ? args[0] : input.DefualtValue);
        }

        /// <summary>
        /// 从绑定的数据行重新取值
        /// </summary>
        internal static void RefreshValue(ISkyInput input)
        {
            DataRow row = input.DataBoundRow;
            // Reading a deleted row's current values throws, and so does a field the table lacks,
            // so in either case the shown value is left unchanged.
            if (row != null && row.RowState != DataRowState.Deleted && row.Table.Columns.Contains(input.FieldName))
                input.SetValue(row[input.FieldName]);
        }

        internal static void RefreshDependentValue(ISkyInput input)
        {
            foreach (ISkyInput dependent in input.DependentControls)
                dependent.RefreshValue();
        }

        /// <summary>
        /// 必输与数据类型的校验:不合时为错误信息,合时为 null
        /// </summary>
        internal static string CheckMustAndType(ISkyInput input, string text)
        {
            string error = null;
            object value;
            // An empty required text stops here with the required message and no type conversion
            // runs; an empty text that is not required still goes through the type check.
            if (input.IsMustInput && text.Length == 0)
                error = "不能为空";
            if (error == null && input.DefinedDataType != null)
                input.DefinedDataType.TryConvert(text, out value, out error);
            return error;
        }

        /// <summary>
        /// 记下校验结果(不合时 Message 为别名加错误信息),发出校验成功或失败事件
        /// </summary>
        internal static ErrorType Report(ISkyInput input, string error, DataValidateEventHandler succeed, DataValidateEventHandler faile)
        {
            input.ErrorType = error == null ? ErrorType.TypeRight : ErrorType.ERROR;
            // The alias is put in front of the error, e.g. alias 金额 and error 不能为空 give 金额不能为空;
            // success sets the message to an empty string, not null.
            input.Message = error == null ? "" : input.Alias + error;
            DataValidateEventHandler handler = error == null ? succeed : faile;
            if (handler != null)
                handler(input, new DataValidateEventArgs(input, input.ErrorType, input.Message));
            return input.ErrorType;
        }
    }
}
