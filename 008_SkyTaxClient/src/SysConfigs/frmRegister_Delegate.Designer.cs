using System.ComponentModel;
using System.Data.SqlClient;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SysConfigs {
    public partial class frmRegister_Delegate : Sky.Tax.RunTime.UI.TaxForm {
        private readonly System.Windows.Forms.OpenFileDialog openDlg;

        private readonly string licenseDir;

        private string[] FileNames;

        private string successCompany;

        private string failCompany;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.GroupBox groupBox2;

        private Sky.Tax.UIControls.MyTextBox txt_licensePath;

        private System.Windows.Forms.Button btn_browse;

        private System.Windows.Forms.Button btn_register;

        private Sky.Tax.UIControls.DataGridView dgv_cplist;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_hgqydm;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_filename;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_nsrsbh;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_starttime;

        private System.Windows.Forms.DataGridViewTextBoxColumn col_endtime;
    }
}
