using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.Config
{
    /// <summary>
    /// 程序配置(App.config appSettings)的设置窗体:子类用 AddItem 列出要设置的项,
    /// 每项一行(说明、输入框,文件项带浏览按钮),确定时校验并写回程序配置
    /// </summary>
    public class frmAppConfig : TaxModelForm
    {
        const string STR_FILE_NOT_EXIST = "文件不存在";
        const string STR_OK = "配置已保存,部分配置设置需要重启应用程序才能生效！";

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_items;
        private Label Label_info;
        private Button btnConfirm;
        private Button btnCancel;

        /// <summary>
        /// 各设置项的输入框,按配置项名称
        /// </summary>
        readonly Dictionary<string, MyTextBox> _items = new Dictionary<string, MyTextBox>();

        /// <summary>
        /// 须是已存在文件的设置项
        /// </summary>
        readonly List<string> _fileItems = new List<string>();

        static frmAppConfig()
        {
            ElberexCopyRight.Startup();
        }

        public frmAppConfig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_items = new GroupBox();
            this.Label_info = new Label();
            this.btnConfirm = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // groupBox_items
            // 
            this.groupBox_items.Location = new System.Drawing.Point(12, 12);
            this.groupBox_items.Name = "groupBox_items";
            this.groupBox_items.Size = new System.Drawing.Size(484, 30);
            this.groupBox_items.Text = "配置";
            // 
            // Label_info
            // 
            this.Label_info.ForeColor = System.Drawing.Color.Red;
            this.Label_info.Name = "Label_info";
            this.Label_info.Size = new System.Drawing.Size(310, 26);
            this.Label_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 26);
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            // 
            // frmAppConfig
            // 
            this.AcceptButton = this.btnConfirm;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox_items);
            this.Controls.Add(this.Label_info);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAppConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "程序配置";
            PlaceButtons();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加一个设置项:说明、输入框(读入程序配置中的现值),isFile 时带浏览按钮且须为已存在的文件
        /// </summary>
        protected void AddItem(string key, string caption, bool isFile)
        {
            int top = 24 + _items.Count * 32;
            Label label = new Label();
            label.Location = new System.Drawing.Point(8, top);
            label.Size = new System.Drawing.Size(120, 21);
            label.Text = caption;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            MyTextBox text = new MyTextBox();
            text.Name = "txt_" + key;
            text.Location = new System.Drawing.Point(132, top);
            text.Size = new System.Drawing.Size(isFile ? 276 : 340, 21);
            text.Text = AppSettings.GetConfigValue(key);
            groupBox_items.Controls.Add(label);
            groupBox_items.Controls.Add(text);
            if (isFile)
            {
                Button browse = new Button();
                browse.Location = new System.Drawing.Point(412, top - 1);
                browse.Size = new System.Drawing.Size(60, 23);
                browse.Text = "浏览...";
                browse.Click += delegate
                {
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.FileName = text.Text;
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            text.Text = dialog.FileName;
                        }
                    }
                };
                groupBox_items.Controls.Add(browse);
                _fileItems.Add(key);
            }
            _items.Add(key, text);
            groupBox_items.Height = 24 + _items.Count * 32;
            PlaceButtons();
        }

        void PlaceButtons()
        {
            int top = groupBox_items.Bottom + 8;
            Label_info.Location = new System.Drawing.Point(12, top);
            btnConfirm.Location = new System.Drawing.Point(330, top);
            btnCancel.Location = new System.Drawing.Point(416, top);
            ClientSize = new System.Drawing.Size(508, top + 38);
        }

        /// <summary>
        /// 文件项须为已存在的文件(可空);通过后写回程序配置
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            foreach (string key in _fileItems)
            {
                string value = _items[key].Text.Trim();
                if (value.Length > 0 && !File.Exists(TaxRunning.Global.GetFullPath(value)))
                {
                    Label_info.Text = STR_FILE_NOT_EXIST + "：" + value;
                    _items[key].Focus();
                    return;
                }
            }
            foreach (KeyValuePair<string, MyTextBox> item in _items)
            {
                TaxRunning.Global.AppSettings.SetValue(item.Key, item.Value.Text.Trim());
            }
            MessageBox.Show(this, STR_OK, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
