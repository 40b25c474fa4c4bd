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
        /// <summary>
        /// Wait-form state: the timer drives the elapsed count and the cycling dots appended to the
        /// waiting text.
        /// </summary>
        System.ComponentModel.IContainer components;
        Label lblMessage;
        PictureBox picWaiting;
        Timer timer;

        int _timeSpan;
        /// <summary>
        /// Starts at zero so each new wait form counts its span from when it opens.
        /// </summary>
        int _elapsed=0;
        int _dotCount;
        string _waitingText;
        
        /// <summary>
        /// Auto-properties, separate from the _timeSpan and _waitingText fields declared above.
        /// </summary>
        public int TimeSpan { 
            get;
            set; 
        }
        public string WaitingText { 
            get;
            set; 
        }

        /// <summary>
        /// Runs once before the first wait form is created.
        /// </summary>
        static FrmWait()
        {
            ElberexCopyRight.Startup();

        }

        
    }
}
