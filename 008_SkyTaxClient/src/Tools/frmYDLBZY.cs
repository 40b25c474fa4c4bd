using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.RunTime.Tools;
using Sky.Tax.Client.SJCL;
using Sky.Framework.Objects;

namespace Sky.Tax.Client.Tools
{
    //逾期利润总表
    public class frmYDLBZY : TaxForm
    {
        #region 设计控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBox_Paras;
        private System.Windows.Forms.Label Label_SBNY;
        private System.Windows.Forms.Label Label_PC;
        private System.Windows.Forms.ComboBox skyComboBox_PC;
        private System.Windows.Forms.Label Label_NY;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_YD;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button skyButton_Print;
        private System.Windows.Forms.Label label2;
        protected Sky.Tax.UIControls.MyTextBox txt_Target_PC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox skyComboBox_SBNY;
        #endregion

        //fromat
        protected string SQL_FORMAT_ALL_PC = "SELECT MAX(batch_no) from {0} where delstatus = 0 and {1} {2} ";
        /// <summary>
        /// Keeps a row when batch_no &lt;= dq+1 &lt;= {1}. For example, with dq=3, batch_no=2 and
        /// {1}=5, the value 4 lies in [2,5], so the row is kept.
        /// </summary>
        private string SQL_FORAMT_WHERE_YD = "operate_type = '" + KSTOPWEB.stopenum.yd + "' and nsrsbh='{0}' and (dq+1) between  batch_no and {1}";
        /// <summary>
        /// Same range rule as above, but matched on mark_code instead of nsrsbh.
        /// </summary>
        private string SQL_FORAMT_WHERE_YD_WM = "operate_type = '" + KSTOPWEB.stopenum.yd + "' and mark_code='{0}' and (dq+1) between  batch_no and {1}";
        /// <summary>
        /// Same range rule, also limited to rows that are not deleted.
        /// </summary>
        private string WHERE = "delstatus=0 and mark_code = '{0}' and (dq+1) between  batch_no and {1}";
        private SqlHelper SqlHelper;
        private ParameterString paraStr;

        //版本类型
        private VersionType v;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmYDLBZY()
        {
            ElberexCopyRight.Startup();
        }
    }
}
