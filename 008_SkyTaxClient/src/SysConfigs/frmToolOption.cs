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

        private Sky.Tax.UIControls.CheckedListBox listviewButton;

        private System.Windows.Forms.Panel skyPanel_splite0;

        private System.Windows.Forms.GroupBox skyGroupBox;

        public frmToolOption()
        {
            InitializeComponent();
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
                for (int i = 0; i < listviewButton.CheckedItems.Count; i++)
                {
                    // Every pass writes the same "toolValue" key, so only the last pass decides
                    // what is stored; with no checked items nothing is written and the earlier
                    // value stays.
                    if (listviewButton.GetItemChecked(i))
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
            Close();
        }

        #endregion
    }
}
