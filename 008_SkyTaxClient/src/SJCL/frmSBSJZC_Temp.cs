using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.ResourceManger;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.PackageZIP;
using Sky.Framework.Objects;
namespace Sky.Tax.Client.SJCL
{
    //申报数据清理-临时数据
    public class frmSBSJZC_Temp : FrmSJCLBase
    {
        /// <summary>
        /// Two column/value pairs joined with "and", e.g. sbny = '202401' and pc = '1'. Values are
        /// quoted as text.
        /// </summary>
        string WHERE = "{0} = '{1}' and {2}='{3}'";
        /// <summary>
        /// Single column/value filter, used when only the batch matters.
        /// </summary>
        string WHERE_PC = "{0} = '{1}'";
        /// <summary>
        /// Starts empty rather than null, so comparing it against a selected batch needs no null
        /// check.
        /// </summary>
        string oldPC = "";
        private ParameterString ParamStr;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button skyButton_SH;
        private System.Windows.Forms.GroupBox skyGroupBox_Paras;
        private System.Windows.Forms.Label Label_SBNY;
        private System.Windows.Forms.Label Label_PC;
        private System.Windows.Forms.ComboBox skyComboBox_PC;
        private System.Windows.Forms.Label Label_NY;
        private System.Windows.Forms.CheckBox skyCheckBox_All;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lstTableNames;
        private System.Windows.Forms.Label label_p;
        private System.Windows.Forms.Button skyButton_cancel;

        /// <summary>
        /// Runs once for this type, before its first use.
        /// </summary>
        static frmSBSJZC_Temp()
        {
            ElberexCopyRight.Startup();
        }
    }
}
