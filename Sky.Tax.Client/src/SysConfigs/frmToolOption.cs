/*
 * Shows a fixed dialog with one checkable option and stores it as the "toolValue" app setting. On
 * load the item is checked when the setting reads "1"; OK writes "1" or "0" back, reports success
 * and closes the form. The constructor must run InitializeComponent first, because the Load
 * handler reads item 0 of the list that it fills.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SysConfigs
{
    /// <summary>
    /// 在线帮助选项
    /// </summary>
    public partial class frmToolOption : TaxModelForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnOK;

        private System.Windows.Forms.Label Label2;

        private System.Windows.Forms.Button btnClose;

        private Sky.Tax.UIControls.CheckedListBox checkedListBox_Options;

        private System.Windows.Forms.Panel skyPanel_splite0;

        private System.Windows.Forms.GroupBox skyGroupBox;

        public frmToolOption()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox = new System.Windows.Forms.GroupBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.checkedListBox_Options = new Sky.Tax.UIControls.CheckedListBox();
            this.skyPanel_splite0 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.skyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(16, 24);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(260, 20);
            this.Label2.Text = "选择要使用的在线帮助：";
            // 
            // checkedListBox_Options
            // 
            this.checkedListBox_Options.CheckOnClick = true;
            this.checkedListBox_Options.Items.AddRange(new object[] { "在线帮助" });
            this.checkedListBox_Options.Location = new System.Drawing.Point(16, 48);
            this.checkedListBox_Options.Name = "checkedListBox_Options";
            this.checkedListBox_Options.Size = new System.Drawing.Size(260, 100);
            this.checkedListBox_Options.TabIndex = 0;
            // 
            // skyGroupBox
            // 
            this.skyGroupBox.Controls.Add(this.Label2);
            this.skyGroupBox.Controls.Add(this.checkedListBox_Options);
            this.skyGroupBox.Location = new System.Drawing.Point(12, 12);
            this.skyGroupBox.Name = "skyGroupBox";
            this.skyGroupBox.Size = new System.Drawing.Size(292, 164);
            this.skyGroupBox.Text = "在线帮助选项";
            // 
            // skyPanel_splite0
            // 
            this.skyPanel_splite0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.skyPanel_splite0.Location = new System.Drawing.Point(12, 186);
            this.skyPanel_splite0.Name = "skyPanel_splite0";
            this.skyPanel_splite0.Size = new System.Drawing.Size(292, 2);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(138, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(224, 198);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "退出";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmToolOption
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(316, 236);
            this.Controls.Add(this.skyGroupBox);
            this.Controls.Add(this.skyPanel_splite0);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToolOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线帮助选项";
            this.Load += new System.EventHandler(this.frmToolOption_Load);
            this.skyGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按程序配置的 toolValue 勾选选项
        /// </summary>
        private void frmToolOption_Load(object sender, EventArgs e)
        {
            // Any value other than exactly "1" leaves the item unchecked; index 0 is the single
            // item added in InitializeComponent.
            checkedListBox_Options.SetItemChecked(0, Sky.Framework.AppSettings.GetConfigValue("toolValue") == "1");
        }
        #region 事件方法

        /// <summary>
        /// 记录设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //记录状态值及选项;
                for (int i = 0; i < checkedListBox_Options.Items.Count; i++)
                {
                    // Every item writes the same key, so the stored value is the state of the last
                    // item checked in the loop; with the one item added here, that is its own
                    // state.
                    if (checkedListBox_Options.GetItemChecked(i))
                        Framework.PropertyConfig.ReplaceAppSettingValue("toolValue", "1");
                    else
                        Framework.PropertyConfig.ReplaceAppSettingValue("toolValue", "0");
                }

                //返回提示
                MessageDialog.ShowPromptMessage("已成功保存更改。请退出此界面以便新的设置生效。", "提示", this);
                // The prompt tells the user the new setting takes effect only after leaving this
                // form, so the form closes itself once the save succeeds.
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with the user's choices intact, so saving can be
                // retried.
                MessageDialog.ShowErrorMessage(ex.Message);
            }
        }
        
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Pressing Escape also lands here, because btnClose is the form's CancelButton;
            // nothing is saved on this path.
            Close();
        }

        #endregion
    }
}
