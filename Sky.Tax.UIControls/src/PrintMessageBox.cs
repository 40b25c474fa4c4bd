/*
 * Asks whether to print and can show one extra option check box. The caller shows the dialog
 * modally and gets Yes from the print button or No from the cancel button or Escape. Enter presses
 * the print button. On Yes, b_IsCheck holds the extra option's state.
 */
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using System.ComponentModel;
using Sky.Framework;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 用于打印报表前询问打印方式
    /// </summary>
    public class PrintMessageBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until a container is created, so disposal must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnYes;
        private Button btnNo;
        private CheckBox chkIsCheck;
        private Label lblMessage;
        /// <summary>
        /// A public field, so callers read it directly; it is false until something sets it.
        /// </summary>
        public bool b_IsCheck;//表示附加选项是否选择

        /// <summary>
        /// Runs once, before this dialog type is first used.
        /// </summary>
        static PrintMessageBox()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 询问是否打印;checkText 为附加选项(空时不显示),打印时其选择在 b_IsCheck
        /// </summary>
        public PrintMessageBox(string message, string checkText)
        {
            InitializeComponent();
            lblMessage.Text = message;
            chkIsCheck.Text = checkText;
            // A null or empty checkText hides the box, and b_IsCheck is then false after Yes.
            chkIsCheck.Visible = !string.IsNullOrEmpty(checkText);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new Label();
            this.chkIsCheck = new CheckBox();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(16, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(300, 40);
            this.chkIsCheck.Location = new System.Drawing.Point(16, 60);
            this.chkIsCheck.Name = "chkIsCheck";
            this.chkIsCheck.Size = new System.Drawing.Size(300, 22);
            this.btnYes.Location = new System.Drawing.Point(140, 92);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 26);
            this.btnYes.Text = "打印";
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            this.btnNo.DialogResult = DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(232, 92);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(80, 26);
            this.btnNo.Text = "取消";
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(330, 132);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkIsCheck);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintMessageBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印";
            this.ResumeLayout(false);
        }

        private void btnYes_Click(object sender, System.EventArgs e)
        {
            // Testing Visible keeps a hidden box from ever reporting true. On cancel, b_IsCheck is
            // not touched.
            b_IsCheck = chkIsCheck.Visible && chkIsCheck.Checked;
            // Setting DialogResult on a modal form closes it and returns Yes to the caller.
            this.DialogResult = DialogResult.Yes;
        }
    }
}
