using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// A toolbar with add, modify, delete, save and cancel buttons. The buttons are public so host
    /// controls can enable or hide them directly.
    /// </summary>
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

        static CURDToolBar2()
        {
            ElberexCopyRight.Startup();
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

        /// <summary>
        /// Raised after the cancel handling, separately from CancelData, which is raised on the
        /// click itself.
        /// </summary>
        [Description("在单击取消按钮后发生")]
        public event DataRowEventHandler AfterCancelData;

        /// <summary>
        /// The begin-edit and end-edit notifications let hosts switch their input controls between
        /// entry and browse states.
        /// </summary>
        public event EventHandler AfterBeginEdit;

        public event EventHandler AfterEndEdit;
        #endregion
    }
}
