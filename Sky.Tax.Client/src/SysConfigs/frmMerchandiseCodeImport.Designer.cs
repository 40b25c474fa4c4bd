using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SysConfigs {
	public partial class frmMerchandiseCodeImport : Sky.Tax.RunTime.UI.TaxModelForm {
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox skyGroupBox_Import;

		private System.Windows.Forms.GroupBox skyGroupBox_Delete;

		private Sky.Tax.UIControls.MyTextBox skyTextBox_DBFPath;

		private System.Windows.Forms.OpenFileDialog openFileDialog_DBF;

		private System.Windows.Forms.Button skyButton_ChooseDBF;

		private System.Windows.Forms.Button skyButton_MerchandiseCodeImport;

		private System.Windows.Forms.Label Label_DBFPath;

		private System.Windows.Forms.Label Label_Schedule;

		private System.Windows.Forms.ProgressBar skyProgressBar_Schedule;

		private System.Windows.Forms.Label Label_TimeSpan;

		private System.Windows.Forms.Button skyButton_Delete;

		private System.Windows.Forms.ComboBox skyComboBox_TimeSpan;

		private System.Windows.Forms.Label Label_Message;

		private System.Windows.Forms.Label Label_msg;

		private System.Windows.Forms.Button skyButton_OK;

		private Sky.Tax.Factory.SqlHelper SqlHelper;

		private BackroundImportData ImportCode;

		private bool _flag;

		private int _index;

		private Sky.Tax.SysPermHelper.TablesRemark tablesremark;

		private Sky.Tax.SysPermHelper.TaxPerm perm;

		private System.Collections.Generic.IList<string> listCY_SPDM;
    }
}
