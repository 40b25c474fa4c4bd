using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SysConfigs {
	public partial class frmInitSystemData : TaxModelForm {
        private const string TEXT_ALERT = "您确定要进行初始化?";

        private const string TEXT_WARN = "有数据尚未审核，不能进行初始化。";

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button btnOk;

        private Button btnCancel;

        private Label lab_message;

        private Label lblLine;

        private Label Label_Info;

        private Panel skyPanel_split0;

        private GroupBox skyGroupBox1;

        /// <summary>
        /// 数据库访问帮助类
        /// </summary>
        private SqlHelper SqlHelper;
    }
}
