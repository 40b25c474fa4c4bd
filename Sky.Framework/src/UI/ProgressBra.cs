/*
 * Progress form with public counters, a ProgressBar, a Timer and a message label; its static
 * constructor makes the shared Startup call.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Framework.UI
{
    /// <summary>
    /// 进度条
    /// </summary>
    public class ProgressBra : Form
    {
        /// <summary>
        /// These counters are public fields, so other code changes them directly.
        /// </summary>
        public int nIndex;
        public int nCount;
        /// <summary>
        /// 进度值
        /// </summary>
        public int nValue;
        private IContainer components;
        public ProgressBar progressBar;
        private Timer timer;
        private Label lblMessage;
        static ProgressBra()
        {
            ElberexCopyRight.Startup();
        }
    }
}
