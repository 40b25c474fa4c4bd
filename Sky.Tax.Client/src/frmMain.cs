/*
 * The main window builds its menu from TaxRunning.Global.SysPerms and opens whatever a leaf item's
 * permission points to. Every ShowForm(perm) path goes through OpenForm: event and
 * external-program permissions run directly, and a docked form with the same PermID is
 * reactivated. Otherwise OpenForm creates the form by reflection from the permission's assembly
 * and class name, then shows it modally or docks it. The constructor registers the window as
 * TaxRunning.Global.MainForm, which lets other code use it through IMainForm; on load, every
 * STARTPAGE permission at any depth is opened.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Tax.Client
{
    /// <summary>
    /// 主窗体:按登录用户的权限生成菜单,菜单项打开的窗体停靠在内嵌容器中,启动后打开首页
    /// </summary>
    public class frmMain : Form, IMainForm
    {
        private MenuStrip menuMain;
        private StatusStrip statusMain;
        private ToolStripStatusLabel lblStatus;
        private MyDockPanel dockPanel;
        /// <summary>
        /// This is true only while OpenForm is creating a form, and it is exposed through
        /// IsLoading.
        /// </summary>
        private bool _isLoading;

        public frmMain()
        {
            InitializeComponent();
            TaxRunning.Global.MainForm = this;
            Icon = TaxRunning.Global.Icon;
            Text = TaxRunning.Global.AppVersionType.ToString();
            ShowStatus();
            menuMain.ImageList = TaxRunning.Global.PermIcons;
            // False marks the top level, so no group separators are added between top-level items.
            AddMenuItems(menuMain.Items, TaxRunning.Global.SysPerms, false);
            SysConfigs.frmStyle.ApplyStyle(this);
            // The handler is attached after the menu exists, so start pages open when the window
            // is first shown.
            Load += new EventHandler(frmMain_Load);
        }

        private void InitializeComponent()
        {
            this.menuMain = new MenuStrip();
            this.statusMain = new StatusStrip();
            this.lblStatus = new ToolStripStatusLabel();
            this.dockPanel = new MyDockPanel();
            this.SuspendLayout();
            this.menuMain.Name = "menuMain";
            this.statusMain.Items.Add(this.lblStatus);
            this.statusMain.Name = "statusMain";
            this.dockPanel.Dock = DockStyle.Fill;
            this.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel.Name = "dockPanel";
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 状态栏显示登录用户与当前所属期
        /// </summary>
        private void ShowStatus()
        {
            // ShowStatus is called again after each modal form closes, so the line reflects
            // settings such as SBNY as they are then.
            lblStatus.Text = string.Format("用户：{0}    企业代码：{1}    申报年月：{2}    登录时间：{3:yyyy-MM-dd HH:mm}",
                TaxRunning.Global.UserNameCHS, TaxRunning.Global.UserSetting.HGQYDM,
                TaxRunning.Global.UserSetting.SBNY, TaxRunning.Global.LoginTime);
        }

        /// <summary>
        /// 打开首页
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The whole tree is walked, so several start pages open if several permissions have
            // that type, in tree order.
            foreach (ISysPerm perm in AllPerms(TaxRunning.Global.SysPerms))
            {
                if (perm.MenuType == MenuType.STARTPAGE)
                {
                    ShowForm(perm);
                }
            }
        }

        /// <summary>
        /// Depth-first, with each parent yielded before its children; the foreach casts each item
        /// to SysPerm.
        /// </summary>
        static System.Collections.Generic.IEnumerable<ISysPerm> AllPerms(SysPermCollection perms)
        {
            foreach (SysPerm perm in perms)
            {
                yield return perm;
                if (perm.ChildPerms != null)
                {
                    foreach (ISysPerm child in AllPerms(perm.ChildPerms))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// 按权限生成菜单:分组序号不同的菜单项之间加分隔线;没有下级的分组不显示
        /// </summary>
        private void AddMenuItems(ToolStripItemCollection items, SysPermCollection perms, bool dropDown)
        {
            // A separator is added only inside drop-downs, only after at least one item, and only
            // when the group index changes; for example, groups 1, 1, 2 give A, B, separator, C.
            int groupIndex = int.MinValue;
            foreach (SysPerm perm in perms)
            {
                bool hasChildren = perm.ChildPerms != null && perm.ChildPerms.Count > 0;
                // Hidden permissions are skipped, and so is a Normal permission with no children,
                // because it would be an empty group.
                if (!perm.Visible || (perm.MenuType == MenuType.Normal && !hasChildren))
                {
                    continue;
                }
                // Explicit separators leave groupIndex unchanged, so the item after one compares
                // with the item before it.
                if (perm.MenuType == MenuType.SEPARATOR)
                {
                    items.Add(new ToolStripSeparator());
                    continue;
                }
                if (dropDown && items.Count > 0 && perm.GroupIndex != groupIndex)
                {
                    items.Add(new ToolStripSeparator());
                }
                groupIndex = perm.GroupIndex;
                ToolStripMenuItem item = new ToolStripMenuItem(perm.DisplayName);
                item.Enabled = perm.Enabled;
                item.Tag = perm;
                // An image is set only when the key exists in the shared image list.
                if (TaxRunning.Global.PermIcons != null && TaxRunning.Global.PermIcons.Images.ContainsKey(perm.IconKey))
                {
                    item.Image = TaxRunning.Global.PermIcons.Images[perm.IconKey];
                }
                // Items with children only open submenus; only leaves get the click handler.
                if (hasChildren)
                {
                    AddMenuItems(item.DropDownItems, perm.ChildPerms, true);
                }
                else
                {
                    item.Click += new EventHandler(menuItem_Click);
                }
                items.Add(item);
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // Tag holds the permission that was stored when the item was built.
            ShowForm((ISysPerm)((ToolStripMenuItem)sender).Tag);
        }

        #region IMainForm

        /// <summary>
        /// 获取是否正在打开窗体
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
        }

        /// <summary>
        /// 打开权限对应的功能:事件执行其绑定的方法,外部程序启动之,其余由程序集文件与类名创建窗体,
        /// 模式窗体以对话框打开,其它停靠在内嵌容器中(已打开的只激活)
        /// </summary>
        public void ShowForm(ISysPerm perm)
        {
            OpenForm(perm);
        }

        /// <summary>
        /// 打开权限对应的窗体,并以 where 作为其数据过滤条件(窗体有 Filter 属性时)。
        /// currentRow 为要定位的数据行,本程序的窗体都还没有定位数据行的成员,不使用
        /// </summary>
        public void ShowForm(ISysPerm perm, string where, string currentRow)
        {
            Form form = OpenForm(perm);
            // The filter is set only on a public string property named Filter that can be written;
            // a null form, from an event or external program, skips it.
            PropertyInfo filter = form == null ? null : form.GetType().GetProperty("Filter", typeof(string));
            if (filter != null && filter.CanWrite)
            {
                filter.SetValue(form, where, null);
            }
        }

        /// <summary>
        /// 停靠式窗体停靠在内嵌容器中,其它窗体作为本窗体的子窗口打开
        /// </summary>
        public void ShowForm(Form form)
        {
            DockContent content = form as DockContent;
            if (content != null)
            {
                // DockContent forms open as document tabs in the dock panel.
                content.Show(dockPanel, DockState.Document);
            }
            else
            {
                // Other forms are modeless and owned by this window.
                form.Show(this);
            }
        }

        /// <summary>
        /// 使当前停靠的窗体不可操作
        /// </summary>
        public void SetFormDisabled()
        {
            // Only the active docked document is disabled; modal dialogs and owned non-docked
            // forms are not affected.
            Form active = dockPanel.ActiveDocument as Form;
            if (active != null)
            {
                active.Enabled = false;
            }
        }

        #endregion

        private Form OpenForm(ISysPerm perm)
        {
            // EVENT and EXE_FILE permissions return null, so callers get no form for them.
            switch (perm.MenuType)
            {
                case MenuType.EVENT:
                    perm.PermEvent(perm);
                    return null;
                case MenuType.EXE_FILE:
                    TaxRunning.Global.StartProcess(TaxRunning.Global.GetFullPath(perm.AssemblyFile), perm.Arguments);
                    return null;
            }
            // Only IForm documents with a permission can match by PermID; other documents are
            // never reused.
            foreach (IDockContent opened in dockPanel.Documents)
            {
                IForm openedForm = opened as IForm;
                if (openedForm != null && openedForm.Perm != null && openedForm.Perm.PermID == perm.PermID)
                {
                    opened.DockHandler.Activate();
                    // The existing instance is returned, so the filter overload also applies its
                    // where to an already open form.
                    return (Form)opened;
                }
            }
            // The flag is cleared in finally, so it resets even when loading or creating the form
            // throws; the exception still reaches the caller.
            _isLoading = true;
            Form form;
            try
            {
                Assembly assembly = Assembly.LoadFrom(TaxRunning.Global.GetFullPath(perm.AssemblyFile));
                // The false argument makes the class-name lookup case-sensitive.
                form = (Form)assembly.CreateInstance(perm.ClassName, false);
                if (form is IForm)
                {
                    ((IForm)form).Perm = perm;
                }
                form.Text = perm.DisplayName;
            }
            finally
            {
                _isLoading = false;
            }
            // Modal forms are disposed once their dialog closes, and the status line is refreshed
            // afterwards.
            if (perm.MenuType == MenuType.MODEL_FORM || perm.MenuType == MenuType.MODEL_FORM_EXCLUSIVE)
            {
                using (form)
                {
                    form.ShowDialog(this);
                }
                ShowStatus();
            }
            else
            {
                // Non-modal forms are docked if they are DockContent; otherwise they open as
                // windows owned by this one.
                ShowForm(form);
            }
            return form;
        }
    }
}
