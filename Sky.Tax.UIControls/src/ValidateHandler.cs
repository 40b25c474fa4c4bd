/*
 * This is the event signature and argument object for validation results. Each argument carries
 * the input that was checked, the ErrorType outcome and the message, all fixed at construction
 * because the setters are private.
 */
using System;
using Sky.Framework;
using Sky.Tax.UIControls;

namespace Sky.Tax.ValidateHandler
{
    /// <summary>
    /// 输入控件校验结果事件
    /// </summary>
    public delegate void DataValidateEventHandler(object sender, DataValidateEventArgs e);

    /// <summary>
    /// 输入控件(或数据行)校验的结果:出错的输入、结果与提示信息
    /// </summary>
    public class DataValidateEventArgs : EventArgs
    {
        public DataValidateEventArgs(ISkyInput input, ErrorType result, string message)
        {
            Input = input;
            Result = result;
            Message = message;
        }

        /// <summary>被校验的输入控件;整行校验时为 null</summary>
        public ISkyInput Input { get; private set; }

        /// <summary>校验结果</summary>
        public ErrorType Result { get; private set; }

        /// <summary>提示信息</summary>
        public string Message { get; private set; }
    }
}
