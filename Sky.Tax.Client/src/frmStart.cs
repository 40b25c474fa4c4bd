/*
 * Start page showing the signed-in user, company code and SBNY, a quick list of the user's
 * functions, and a news page in an embedded browser. The constructor builds the layout in
 * StartInit, sets _isLinked to true and hooks the load, close and browser events. Load fills the
 * quick list from TaxRunning.Global.SysPerms recursively and starts a background thread that
 * probes the news URL. The thread posts its result to ShowNews through BeginInvoke only while
 * _isLinked is still true. ShowNews either navigates the hidden browser, which DocumentCompleted
 * then reveals, or puts an offline message in Label_Refresh.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Sky.Framework;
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
        /// <summary>
        /// Points at ShowNews. Load creates it before the news thread starts, and the thread posts
        /// to it with BeginInvoke.
        /// </summary>
        private LoadInternetNews LoadNewsDelegate;
        /// <summary>
        /// Points at LoadTaskItems. Load invokes it directly, so the quick list is filled
        /// synchronously on the UI thread.
        /// </summary>
        private LoadTasks LoadTasksDelegate;
        /// <summary>
        /// Static, so the value is shared by every frmStart instance.
        /// </summary>
        private static string FILE_NO_NET;
        private static string FILE_LOADING;
        private static string URI_NO_NET;
        private static string URI_LOADING;
        /// <summary>
        /// Backing field for Current_SBNY.
        /// </summary>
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
            // Private setter; the value is set once, in Load.
            private set { _current_sbny = value; }
        }
        /// <summary>
        /// StartInit must run first, because the handlers below subscribe to webBrowser_taxNews.
        /// </summary>
        public frmStart()
        {
            StartInit();
            // The property is static, so this turns off cross-thread call checks for every control
            // in the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;

            Load += new EventHandler(frmStart_Load);
            // Set to true only here; both close events set it back to false.
            _isLinked = true;

            FormClosing += new FormClosingEventHandler(frmStart_FormClosing);
            FormClosed += new FormClosedEventHandler(frmStart_FormClosed);

            // DocumentCompleted is what reveals the browser; until then Label_Refresh fills the
            // news area.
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

        /// <summary>
        /// 页面布局
        /// </summary>
        private void StartInit()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel_top = new System.Windows.Forms.Panel();
            this.Label_Info = new System.Windows.Forms.Label();
            this.skyPanel_Content = new System.Windows.Forms.Panel();
            this.skyPanel_Left = new System.Windows.Forms.Panel();
            this.skyPanel_Info_Top = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.skyPanel_Left_Content = new System.Windows.Forms.Panel();
            this.skyListView_Hint = new Sky.Tax.UIControls.ListView();
            this.skyPanel_middle = new System.Windows.Forms.Panel();
            this.skyPanel_Right = new System.Windows.Forms.Panel();
            this.skyPanel_News_Top = new System.Windows.Forms.Panel();
            this.Label_News = new System.Windows.Forms.Label();
            this.lblNetAddress = new System.Windows.Forms.LinkLabel();
            this.skyPanel_Right_Content = new System.Windows.Forms.Panel();
            this.webBrowser_taxNews = new System.Windows.Forms.WebBrowser();
            this.Label_Refresh = new System.Windows.Forms.Label();
            // Created with the components container, so it is disposed along with that container.
            this.MouseMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // skyPanel_top:登录信息
            // 
            this.Label_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label_Info.Name = "Label_Info";
            this.Label_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skyPanel_top.Controls.Add(this.Label_Info);
            this.skyPanel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyPanel_top.Name = "skyPanel_top";
            this.skyPanel_top.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.skyPanel_top.Size = new System.Drawing.Size(800, 36);
            // 
            // skyPanel_Left:快捷
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "快捷";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skyPanel_Info_Top.Controls.Add(this.label1);
            this.skyPanel_Info_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyPanel_Info_Top.Name = "skyPanel_Info_Top";
            this.skyPanel_Info_Top.Size = new System.Drawing.Size(240, 28);
            this.skyListView_Hint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyListView_Hint.MultiSelect = false;
            this.skyListView_Hint.Name = "skyListView_Hint";
            this.skyListView_Hint.View = System.Windows.Forms.View.List;
            // ItemActivate opens the function stored in the item's Tag.
            this.skyListView_Hint.ItemActivate += new EventHandler(skyListView_Hint_ItemActivate);
            this.skyPanel_Left_Content.Controls.Add(this.skyListView_Hint);
            this.skyPanel_Left_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel_Left_Content.Name = "skyPanel_Left_Content";
            this.skyPanel_Left.Controls.Add(this.skyPanel_Left_Content);
            this.skyPanel_Left.Controls.Add(this.skyPanel_Info_Top);
            this.skyPanel_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.skyPanel_Left.Name = "skyPanel_Left";
            this.skyPanel_Left.Size = new System.Drawing.Size(240, 400);
            // 
            // skyPanel_middle:左右之间的间隔
            // 
            this.skyPanel_middle.Dock = System.Windows.Forms.DockStyle.Left;
            this.skyPanel_middle.Name = "skyPanel_middle";
            this.skyPanel_middle.Size = new System.Drawing.Size(8, 400);
            // 
            // skyPanel_Right:最近更新新闻
            // 
            this.Label_News.Dock = System.Windows.Forms.DockStyle.Left;
            this.Label_News.Name = "Label_News";
            this.Label_News.Size = new System.Drawing.Size(120, 28);
            this.Label_News.Text = "最近更新新闻";
            this.Label_News.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNetAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetAddress.Name = "lblNetAddress";
            this.lblNetAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.skyPanel_News_Top.Controls.Add(this.lblNetAddress);
            this.skyPanel_News_Top.Controls.Add(this.Label_News);
            this.skyPanel_News_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyPanel_News_Top.Name = "skyPanel_News_Top";
            this.skyPanel_News_Top.Size = new System.Drawing.Size(552, 28);
            this.webBrowser_taxNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_taxNews.Name = "webBrowser_taxNews";
            // Hidden until a document finishes loading, so Label_Refresh shows the loading and
            // offline messages in the same area.
            this.webBrowser_taxNews.Visible = false;
            // Both the label and the content panel use MouseMenu, so right-clicking the news area
            // offers 刷新 whichever one is showing.
            this.Label_Refresh.ContextMenuStrip = this.MouseMenu;
            this.Label_Refresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label_Refresh.Name = "Label_Refresh";
            this.Label_Refresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.skyPanel_Right_Content.ContextMenuStrip = this.MouseMenu;
            this.skyPanel_Right_Content.Controls.Add(this.webBrowser_taxNews);
            this.skyPanel_Right_Content.Controls.Add(this.Label_Refresh);
            this.skyPanel_Right_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel_Right_Content.Name = "skyPanel_Right_Content";
            this.skyPanel_Right.Controls.Add(this.skyPanel_Right_Content);
            this.skyPanel_Right.Controls.Add(this.skyPanel_News_Top);
            this.skyPanel_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel_Right.Name = "skyPanel_Right";
            // 
            // MouseMenu:右键刷新新闻
            // 
            this.refresh.Name = "refresh";
            this.refresh.Text = "刷新";
            this.refresh.Click += new EventHandler(refresh_Click);
            this.MouseMenu.Items.Add(this.refresh);
            this.MouseMenu.Name = "MouseMenu";
            // 
            // skyPanel_Content
            // 
            this.skyPanel_Content.Controls.Add(this.skyPanel_Right);
            // Docking is laid out from the last-added control back, so Left takes the far left,
            // middle sits beside it and Right fills the rest.
            this.skyPanel_Content.Controls.Add(this.skyPanel_middle);
            this.skyPanel_Content.Controls.Add(this.skyPanel_Left);
            this.skyPanel_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel_Content.Name = "skyPanel_Content";
            // 
            // frmStart
            // 
            this.ClientSize = new System.Drawing.Size(800, 436);
            // Added before the top panel for the same reason: the top panel docks first and the
            // content fills the space below it.
            this.Controls.Add(this.skyPanel_Content);
            this.Controls.Add(this.skyPanel_top);
            this.Name = "frmStart";
            this.Text = "首页";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示当前用户与申报年月,列出快捷任务,并在后台读取新闻
        /// </summary>
        void frmStart_Load(object sender, EventArgs e)
        {
            // Taken once on Load, so the header does not follow later changes to the user setting.
            Current_SBNY = TaxRunning.Global.UserSetting.SBNY;
            Label_Info.Text = string.Format("用户：{0}    企业代码：{1}    申报年月：{2}",
                TaxRunning.Global.UserNameCHS, TaxRunning.Global.UserSetting.HGQYDM, Current_SBNY);
            LoadTasksDelegate = new LoadTasks(LoadTaskItems);
            LoadTasksDelegate(TaxRunning.Global.SysPerms);
            // Must be set before StartLoadNews, because the thread invokes this delegate.
            LoadNewsDelegate = new LoadInternetNews(ShowNews);
            StartLoadNews();
        }

        /// <summary>
        /// 把用户的各个功能(不含分组与首页,隐藏或停用的及其下级也不列)列入快捷列表,双击打开
        /// </summary>
        void LoadTaskItems(SysPermCollection perms)
        {
            // IconKey values of the listed functions are looked up in this image list.
            skyListView_Hint.SmallImageList = TaxRunning.Global.PermIcons;
            foreach (SysPerm perm in perms)
            {
                // A visible, enabled node with children is a group: it is not listed, and its
                // children are walked. A hidden or disabled group is skipped along with all its
                // children.
                if (perm.Visible && perm.Enabled && perm.ChildPerms != null && perm.ChildPerms.Count > 0)
                {
                    LoadTaskItems(perm.ChildPerms);
                }
                else if (perm.Visible && perm.Enabled && perm.MenuType != MenuType.Normal && perm.MenuType != MenuType.STARTPAGE)
                {
                    // A leaf is listed only when it is visible, enabled and its MenuType is
                    // neither Normal nor STARTPAGE.
                    ListViewItem item = skyListView_Hint.Items.Add(perm.DisplayName, perm.IconKey);
                    // The Tag holds the SysPerm that ItemActivate passes to ShowForm.
                    item.Tag = perm;
                }
            }
        }

        void skyListView_Hint_ItemActivate(object sender, EventArgs e)
        {
            // MultiSelect is false, so SelectedItems[0] is the activated item.
            TaxRunning.Global.ShowForm((ISysPerm)skyListView_Hint.SelectedItems[0].Tag);
        }

        void refresh_Click(object sender, EventArgs e)
        {
            // Each refresh starts a new thread. An earlier probe still running is not stopped, and
            // _t_loadnews then refers to the newest thread.
            StartLoadNews();
        }

        /// <summary>
        /// 在后台线程试连新闻网址,连得上就显示新闻,连不上显示离线内容
        /// </summary>
        void StartLoadNews()
        {
            // The loading message is set and made visible before the probe starts.
            Label_Refresh.Text = "正在读取最近更新新闻...";
            Label_Refresh.Visible = true;
            // The URL is read on the UI thread, and the thread body uses this local copy.
            string url = TaxRunning.Global.UrlNews;
            _t_loadnews = new Thread(delegate ()
            {
                // The probe runs off the UI thread because it can wait up to the five-second
                // request timeout.
                bool reachable = CanReach(url);
                // Checked after the probe, so a form that began closing during the wait is not
                // called back.
                if (_isLinked)
                {
                    // BeginInvoke posts to the UI thread; null is passed when the URL could not be
                    // reached.
                    BeginInvoke(LoadNewsDelegate, reachable ? url : null);
                }
            });
            // Background threads do not keep the process alive when the application exits.
            _t_loadnews.IsBackground = true;
            _t_loadnews.Start();
        }

        static bool CanReach(string url)
        {
            // An empty or missing URL counts as offline without any network attempt.
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                // Timeout is in milliseconds and applies to obtaining the response.
                request.Timeout = 5000;
                // The response is closed straight away, since only whether one arrives matters.
                // Any exception, including an HTTP error status raised as WebException, counts as
                // unreachable.
                request.GetResponse().Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// url 为 null 时没有网络,显示离线内容
        /// </summary>
        void ShowNews(string url)
        {
            // Updated on every call, so a later successful refresh clears the offline flag.
            _isNoNet = url == null;
            if (_isNoNet)
            {
                Label_Refresh.Text = "无法连接网络，暂不能显示最近更新新闻。\r\n可右键单击此处刷新。";
                // The browser is left as it was, and Label_Refresh keeps showing, now with the
                // offline message.
                return;
            }
            // Navigate returns before the page loads; DocumentCompleted does the reveal.
            webBrowser_taxNews.Navigate(url);
        }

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
            // DocumentCompleted can fire once for each frame as well as for the page, and each
            // time it repeats the same reveal.
            Label_Refresh.Visible = false;
            webBrowser_taxNews.Visible = true;
            skyPanel_News_Top.Visible = true;
        }

        #endregion
    }
}
