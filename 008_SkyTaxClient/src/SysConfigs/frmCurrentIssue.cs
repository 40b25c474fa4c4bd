using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.Factory;
using Sky.Tax.FilterSQL;
using Sky.Tax.ResourceManger;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Client.Tools;
using Sky.Tax.Factory;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.RunTime;
using Sky.Tax.Client.SysSet;
using Sky.Tax.Client.Config;
using Sky.Tax.Model;
using Sky.Tax.Client.UpdateMdb;
using Sky.Tax.SysPermHelper;
using Sky.Framework.Objects;
namespace Sky.Tax.Client.SysConfigs
{
    //当前所属期
    public class frmCurrentIssue : TaxModelForm
    {
        #region 设计的控件

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblTimeText;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.Panel ctrl_split;
        protected System.Windows.Forms.ComboBox skyComboBox_HGQYDM;
        private System.Windows.Forms.Label Label_QYDM;
        private System.Windows.Forms.Label Label_Sbny;
        protected Sky.Tax.UIControls.MyTextBox txt_CURRENT_SBNY;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox ctrl_groupBox;
        private System.Windows.Forms.CheckBox cbx_backup;
        private SqlHelper SqlHelper;
        /// <summary>
        /// Background worker, so the long product-code work does not block the UI thread.
        /// </summary>
        private BackgroundWorker worker_spdm;
        /// <summary>
        /// Flag that the rest of the form uses to change its flow.
        /// </summary>
        private bool _xxbq;
        private string _sql;
        private Usr_config Currentobj;

        #endregion

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmCurrentIssue()
        {
            ElberexCopyRight.Startup();
        }
    }
    /// <summary>
    /// Subclass with its own static constructor. Both this one and the base one run before the
    /// first use of this type.
    /// </summary>
    public class frmCurrentIssueDelegate : frmCurrentIssue
    {
        /// <summary>
        /// Separate from the base class's private components field, which this class cannot see.
        /// </summary>
        private System.ComponentModel.IContainer components;

        static frmCurrentIssueDelegate()
        {
            ElberexCopyRight.Startup();
        }
    }
}
