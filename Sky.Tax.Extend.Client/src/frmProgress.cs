/*
 * Builds a small fixed dialog in code, with a message label above a marquee progress bar and no
 * close box, centred on its parent; Message rewrites the label text later.
 */
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 后台工作进行时显示的进度窗口:说明文字与滚动的进度条,工作结束时由调用者关闭
    /// </summary>
    public class frmProgress : Form
    {
        private Label labMessage;
        private ProgressBar progressBar1;

        public frmProgress(string message)
        {
            this.labMessage = new Label();
            this.progressBar1 = new ProgressBar();
            this.labMessage.Location = new System.Drawing.Point(12, 12);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(300, 20);
            this.labMessage.Text = message;
            this.progressBar1.Location = new System.Drawing.Point(12, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 18);
            // Marquee scrolls by itself, so no Value or step is ever set.
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            // Width 324 leaves 12-pixel margins around the 300-wide controls (12 + 300 + 12).
            this.ClientSize = new System.Drawing.Size(324, 72);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.progressBar1);
            // Without a control box the title bar has no close button.
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "请稍候";
        }

        /// <summary>说明文字</summary>
        public string Message
        {
            get { return labMessage.Text; }
            // While the form is shown, set this from the thread that created it.
            set { labMessage.Text = value; }
        }
    }
}
