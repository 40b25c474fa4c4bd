using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.Internet;
using Sky.Framework.Internet.Type;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.SJSBHandler;
using Sky.Tax.SBSJSH;
using Sky.Tax.SysConfigs;
using Sky.Tax.SysPermHelper;
using Sky.Tax.SysPermHelper.Logon;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCL
{
    public class frmSBCX : FrmSJCLBase
    {
        private const string TEXT_TRANSCATION = "正在撤销请稍后...";

        private const string TEXT_NO_DATA = "暂无申报数据可撤销";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl skyTab;
        private System.Windows.Forms.TabPage tabPage_SBCX;
        private System.Windows.Forms.TabPage tabPage_SB_log;
        private UIControls.DataGridView skyDataGridView_sbLog;
        private System.Windows.Forms.GroupBox skyGroup_base;
        private MyTextBox ctr_sbny;
        private System.Windows.Forms.Label lab_sbny;
        private System.Windows.Forms.Button skyButton_Quit;
        private System.Windows.Forms.ComboBox ctr_pc;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label lab_pc;
        private System.Windows.Forms.CheckBox skyCheckBox_CheckAll;
        private UIControls.ListView lstTableNames;
        private System.Windows.Forms.Panel skyPanel_Bottom;
        private System.Windows.Forms.Button skyButton_DeleteLog;
        private System.Windows.Forms.ComboBox skyComboBox_LogType;
        private System.Windows.Forms.Label Label_log;

        public string SBNY { get { return this.ctr_sbny.Text; } }

        public string PC { get { return this.ctr_pc.Text; } }

        private string Where
        {
            get
            {
                string newWhere = string.Empty;
                // Always ends in ";"; when Tag is null or not a string, the result is just ";".
                newWhere = this.lstTableNames.Tag as string + ";";

                return newWhere;
            }
        }
    }
}
