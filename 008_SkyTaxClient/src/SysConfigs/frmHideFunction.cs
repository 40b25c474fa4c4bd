using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.ResourceManger;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SysConfigs
{
    //隐藏菜单
    public class frmHideFunction : TaxForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel_command;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_commandText;
        private System.Windows.Forms.Panel skyPanel_result;
        private System.Windows.Forms.Label Label_result;
        private System.Windows.Forms.Button skyButton_exe;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_result;
        /// <summary>
        /// Each instance holds its own helper, which must be set before a command executes.
        /// </summary>
        private SqlHelper SqlHelper;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmHideFunction()
        {
            ElberexCopyRight.Startup();
        }
    }
}
