using System.Windows.Forms;
using System.ComponentModel;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client
{
    public class frmInput : TaxForm
    {
        #region
        /// <summary>
        /// Control characters: backspace, Ctrl+V (0x16), Ctrl+C (0x03) and Enter, for key handling.
        /// </summary>
        private const char CHAR_BACK = '\b';
        private const char CHAR_PASTE = '\x0016';
        private const char CHAR_COPY = '\x0003';
        private const char CHAR_ENTER = '\r';

        private string _inputExpression;
        private string _error;

        private ValidateInput _validateInput;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 提示信息控件
        /// </summary>
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// 输入控件
        /// </summary>
        private System.Windows.Forms.TextBox txtInput;
        /// <summary>
        /// 确定按钮
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// 取消按钮
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 本窗口的提示信息
        /// </summary>
        public string Message { get; private set; }
        /// <summary>
        /// 本窗口的返回结果：成功返回>0的数字或null字符串
        /// </summary>
        public string ReturnValue { get; set; }
        /// <summary>
        /// 外部限制的本窗口要求输入的输入长度
        /// </summary>
        public int InputLength { get; set; }
        /// <summary>
        /// 本窗口使用的正则表达式
        /// </summary>
        public string InputExpression { get; set; }
        /// <summary>
        /// 本窗口的错误信息
        /// </summary>
        public string Error { get { return this._error; } }
        /// <summary>
        /// validate input rule
        /// </summary>
        public ValidateInput ValidateInput
        {
            get { return this._validateInput; }
            set { this._validateInput = value; }
        }
        #endregion
    }
}
