/*
 * Small always-on-top waiting window showing an image and a message. Callers set WaitingText,
 * TimeSpan and WaitingImage before Show. The Load handler copies the text and span and starts a
 * 300 ms timer. Each tick either closes the window once the elapsed time reaches the span or adds
 * one more dot after the message.
 */
using System;
using System.Windows.Forms;
#pragma warning disable 1591
namespace Sky.Framework.UI
{
    /// <summary>
    /// 提示等候窗口
    /// </summary>
    internal class FrmWait : Sky.Framework.UI.MyForm
    {
        System.ComponentModel.IContainer components;
        Label lblMessage;
        PictureBox picWaiting;
        Timer timer;

        int _timeSpan;
        int _elapsed=0;
        int _dotCount;
        string _waitingText;
        
        public int TimeSpan { 
            get;
            set; 
        }
        public string WaitingText { 
            get;
            set; 
        }

        /// <summary>
        /// 等候图像
        /// </summary>
        public System.Drawing.Image WaitingImage
        {
            get { return picWaiting.Image; }
            set { picWaiting.Image = value; }
        }

        public FrmWait()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picWaiting = new PictureBox();
            this.lblMessage = new Label();
            this.timer = new Timer(this.components);
            this.SuspendLayout();
            this.picWaiting.Location = new System.Drawing.Point(12, 12);
            this.picWaiting.Size = new System.Drawing.Size(32, 32);
            this.picWaiting.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblMessage.Location = new System.Drawing.Point(52, 12);
            this.lblMessage.Size = new System.Drawing.Size(236, 32);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.timer.Interval = 300;
            this.timer.Tick += new EventHandler(timer_Tick);
            this.ClientSize = new System.Drawing.Size(300, 56);
            this.Controls.Add(this.picWaiting);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "请稍候";
            this.Load += new EventHandler(FrmWait_Load);
            this.ResumeLayout(false);
        }

        void FrmWait_Load(object sender, EventArgs e)
        {
            // The values are copied at Load, so changing WaitingText or TimeSpan after the window
            // is shown has no effect.
            _waitingText = WaitingText;
            _timeSpan = TimeSpan;
            lblMessage.Text = _waitingText;
            timer.Start();
        }

        /// <summary>
        /// 时钟只在界面空闲时走,所以 span 为 0 时第一次走到即关闭;否则到时关闭,期间提示后的点循环增加
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            // Elapsed time counts ticks rather than clock time, so a busy UI thread that delays
            // ticks stretches the wait. For example, span 1000 closes on the fourth tick, when
            // elapsed reaches 1200.
            _elapsed += timer.Interval;
            if (_elapsed >= _timeSpan)
            {
                timer.Stop();
                Close();
                return;
            }
            // The dot count cycles 1, 2, 3, 0, so the message shows up to three trailing dots.
            _dotCount = (_dotCount + 1) % 4;
            lblMessage.Text = _waitingText + new string('.', _dotCount);
        }

        static FrmWait()
        {
            ElberexCopyRight.Startup();

        }

        
    }
}
