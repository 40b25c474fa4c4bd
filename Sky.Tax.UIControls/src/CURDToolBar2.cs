/*
 * Turns clicks on five buttons (add, modify, delete, save, cancel) into events for a host, and
 * lets handlers veto a step through the Cancel flag on the event args. Add and modify go through
 * BeginEdit, which raises AfterBeginEdit unless vetoed. Save and cancel end in AfterEndEdit when
 * not vetoed. Within this class SetState runs only from the constructor, so re-enabling buttons
 * after a click is left to whoever handles the after-events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    public class CURDToolBar2 : UserControl
    {
        #region 变量定义
        private IContainer components;
        public Button btnCancel;
        public Button btnModify;
        public Button btnAdd;
        public Button btnSave;
        public Button btnDelete;
        private Panel panel1;
        #endregion

        /// <summary>
        /// Runs the shared startup call once, before the first instance is built or a static member
        /// is used.
        /// </summary>
        static CURDToolBar2()
        {
            ElberexCopyRight.Startup();
        }

        public CURDToolBar2()
        {
            InitializeComponent();
            // Starts in browse mode with no current row, so only the add button is enabled.
            SetState(false, false);
        }

        /// <summary>
        /// Buttons are placed left to right, 80 pixels apart and 72 wide each: add at x 8, modify
        /// 88, delete 168, save 248 and cancel 328, so the last one ends at 400, inside the
        /// 420-pixel-wide control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.btnAdd = new Button();
            this.btnModify = new Button();
            this.btnDelete = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            int x = 8;
            foreach (Button btn in new Button[] { btnAdd, btnModify, btnDelete, btnSave, btnCancel })
            {
                btn.SetBounds(x, 6, 72, 26);
                btn.UseVisualStyleBackColor = true;
                this.panel1.Controls.Add(btn);
                x += 80;
            }
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnModify.Name = "btnModify";
            this.btnModify.Text = "修改";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.Controls.Add(this.panel1);
            this.Name = "CURDToolBar2";
            this.Size = new System.Drawing.Size(420, 38);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 编辑中只能保存或取消;浏览时可新增,有当前记录时可修改、删除
        /// </summary>
        public void SetState(bool editing, bool hasRow)
        {
            // Example: editing false and hasRow false enables only add; editing true enables only
            // save and cancel, whatever hasRow says.
            btnAdd.Enabled = !editing;
            btnModify.Enabled = !editing && hasRow;
            btnDelete.Enabled = !editing && hasRow;
            btnSave.Enabled = editing;
            btnCancel.Enabled = editing;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            BeginEdit(AddData);
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            BeginEdit(ModifyData);
        }

        /// <summary>
        /// 发出新增或修改的请求,未被取消时转入编辑
        /// </summary>
        private void BeginEdit(DataRowEventHandler request)
        {
            DataRowEventArgs args = new DataRowEventArgs();
            if (request != null)
                request(this, args);
            // The same args object went to the request handler, so a handler that sets Cancel
            // stops the start of editing from being announced.
            if (!args.Cancel && AfterBeginEdit != null)
                AfterBeginEdit(this, EventArgs.Empty);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete has no after-event; its handler does all the work, and nothing here checks
            // the outcome.
            if (DeleteData != null)
                DeleteData(this, new DataRowEventArgs());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataSaveEventArgs args = new DataSaveEventArgs();
            if (SaveData != null)
                SaveData(this, args);
            // Editing ends only when the handler neither cancelled nor cleared IsContinue.
            if (!args.Cancel && args.IsContinue && AfterEndEdit != null)
                AfterEndEdit(this, EventArgs.Empty);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DataRowEventArgs args = new DataRowEventArgs();
            if (CancelData != null)
                CancelData(this, args);
            // A vetoed cancel returns before both AfterCancelData and AfterEndEdit, so neither
            // fires.
            if (args.Cancel)
                return;
            // AfterCancelData receives the same args object that CancelData saw.
            if (AfterCancelData != null)
                AfterCancelData(this, args);
            if (AfterEndEdit != null)
                AfterEndEdit(this, EventArgs.Empty);
        }

        #region 编辑数据

        /// <summary>
        /// 发生在单击添加按钮时
        /// </summary>
        [Description("在单击添加按钮时发生")]
        public event DataRowEventHandler AddData;

        /// <summary>
        /// 发生在单击修改按钮时
        /// </summary>
        [Description("在单击修改按钮时发生")]
        public event DataRowEventHandler ModifyData;

        [Description("在单击删除按钮时发生")]
        public event DataRowEventHandler DeleteData;
        [Description("在单击保存按钮时发生")]
        public event DataSaveEventHandler SaveData;
        [Description("在单击取消按钮时发生")]
        public event DataRowEventHandler CancelData;

        [Description("在单击取消按钮后发生")]
        public event DataRowEventHandler AfterCancelData;

        public event EventHandler AfterBeginEdit;

        public event EventHandler AfterEndEdit;
        #endregion
    }
}
