using System;
using System.Text.RegularExpressions;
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

        /// <summary>
        /// 从菜单打开时以窗体标题为提示信息,菜单参数为要求的输入长度
        /// </summary>
        public frmInput()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(20, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(300, 36);
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(20, 56);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(300, 21);
            this.txtInput.TabIndex = 0;
            this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(154, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmInput
            // 
            this.ClientSize = new System.Drawing.Size(340, 132);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmInput_Load(object sender, EventArgs e)
        {
            int length;
            if (this.Message == null)
            {
                this.Message = this.Text;
                if (this.Perm != null && int.TryParse(this.Perm.Arguments, out length))
                    this.InputLength = length;
            }
            this.lblMessage.Text = this.Message;
            if (this.InputLength > 0)
                this.txtInput.MaxLength = this.InputLength;
            this.ReturnValue = null;
        }

        /// <summary>
        /// 没有正则表达式时只接受数字;退格、复制、粘贴照常,回车即确定
        /// </summary>
        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == CHAR_ENTER)
            {
                e.Handled = true;
                btnOK_Click(btnOK, EventArgs.Empty);
            }
            else if (e.KeyChar != CHAR_BACK && e.KeyChar != CHAR_PASTE && e.KeyChar != CHAR_COPY
                && string.IsNullOrEmpty(this.InputExpression) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 按长度、正则表达式(没有时为大于 0 的数字)与校验规则检查输入,合格时作为返回结果关闭
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string input = this.txtInput.Text.Trim();
            long number;
            this._error = null;
            if (input.Length == 0)
                this._error = "请输入内容。";
            else if (this.InputLength > 0 && input.Length != this.InputLength)
                this._error = string.Format("输入的长度应为{0}位。", this.InputLength);
            else if (string.IsNullOrEmpty(this.InputExpression) ? !(long.TryParse(input, out number) && number > 0)
                : !Regex.IsMatch(input, this.InputExpression))
                this._error = "输入的格式不正确。";
            else if (this._validateInput != null)
                this._error = this._validateInput(input);
            if (!string.IsNullOrEmpty(this._error))
            {
                ShowMessage(this._error);
                this.txtInput.Focus();
                return;
            }
            this.ReturnValue = input;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ReturnValue = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
