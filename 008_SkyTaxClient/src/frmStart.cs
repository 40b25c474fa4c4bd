using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.Utility;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
namespace Sky.Tax.Client
{
    public partial class frmStart : TaxForm
    {
        #region 变量

        /// <summary>
        /// Marks whether the network is unavailable, which switches the page to its offline
        /// content.
        /// </summary>
        private bool _isNoNet;
        private bool _isShown;
        /// <summary>
        /// Cleared on FormClosing and FormClosed so background loaders can tell the form is going
        /// away.
        /// </summary>
        private bool _isLinked;
        /// <summary>
        /// 最近更新新闻线程
        /// </summary>
        private Thread _t_loadnews;
        /// <summary>
        /// 离线线程
        /// </summary>
        private Thread _t_loadnonet;
        /// <summary>
        /// 快捷线程列表
        /// </summary>
        private List<Thread> loadtasks_threads;
        private LoadInternetNews LoadNewsDelegate;
        private LoadTasks LoadTasksDelegate;
        /// <summary>
        /// Static, so the value is shared by every frmStart instance.
        /// </summary>
        private static string FILE_NO_NET;
        private static string FILE_LOADING;
        private static string URI_NO_NET;
        private static string URI_LOADING;
        private string _current_sbny;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel_top;
        private Sky.Tax.UIControls.ListView skyListView_Hint;
        private System.Windows.Forms.Panel skyPanel_Content;
        private System.Windows.Forms.Panel skyPanel_Left;
        private System.Windows.Forms.Panel skyPanel_Right;
        private System.Windows.Forms.Panel skyPanel_Right_Content;
        private System.Windows.Forms.WebBrowser webBrowser_taxNews;
        private System.Windows.Forms.Panel skyPanel_News_Top;
        private System.Windows.Forms.Label Label_News;
        private System.Windows.Forms.Panel skyPanel_middle;
        private System.Windows.Forms.Panel skyPanel_Left_Content;
        private System.Windows.Forms.Panel skyPanel_Info_Top;
        private System.Windows.Forms.ContextMenuStrip MouseMenu;
        private System.Windows.Forms.ToolStripMenuItem refresh;
        private System.Windows.Forms.Label lblTSRX;
        private System.Windows.Forms.Label lblNSRX;
        private System.Windows.Forms.LinkLabel lblNetAddress;
        private System.Windows.Forms.Label Label_Refresh;
        private System.Windows.Forms.Label Label_Info;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 当前登录用户所登录的申报年月
        /// </summary>
        public string Current_SBNY
        {
            get { return _current_sbny; }
            private set { _current_sbny = value; }
        }
        /// <summary>
        /// StartInit must run first, because the handlers below subscribe to webBrowser_taxNews.
        /// </summary>
        public frmStart()
        {
            StartInit();
            Control.CheckForIllegalCrossThreadCalls = false;

            Load += new EventHandler(frmStart_Load);
            // Set to true only here; both close events set it back to false.
            _isLinked = true;

            FormClosing += new FormClosingEventHandler(frmStart_FormClosing);
            FormClosed += new FormClosedEventHandler(frmStart_FormClosed);

            webBrowser_taxNews.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_taxNews_DocumentCompleted);
            webBrowser_taxNews.StatusTextChanged += new EventHandler(webBrowser_taxNews_StatusTextChanged);
        }

        void frmStart_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared again in case FormClosing was skipped.
            _isLinked = false;
        }

        void frmStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared as soon as closing starts, before the form is disposed.
            _isLinked = false;
        }

        #endregion

        #region 事件

        void webBrowser_taxNews_StatusTextChanged(object sender, EventArgs e)
        {
            // Mirrors the browser status text into the link label.
            lblNetAddress.Text = webBrowser_taxNews.StatusText;
        }

        void webBrowser_taxNews_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Once the page has loaded, the refresh hint is hidden and the news area is shown.
            lblNetAddress.Text = webBrowser_taxNews.StatusText;
            Label_Refresh.Visible = false;
            webBrowser_taxNews.Visible = true;
            skyPanel_News_Top.Visible = true;
        }

        #endregion
    }
}
