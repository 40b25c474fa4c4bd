using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.Client.PubForm;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.SysPermHelper;



namespace Sky.Tax.Client.SJCL
{
    public class frmSBSJPrint : FrmSJCLBase
    {
        /// <summary>
        /// {0} is the number of declaration tables that can be printed.
        /// </summary>
        private const string TEXT_MSG_ADVICE = "建议单个报表逐一打印,共 {0} 个申报数据表可打印";
        private const string TEXT_MSG_EMPTY = "暂无待申报数据可打印";

        /// <summary>
        /// Same value as WM_COPYDATA in FrmDataView, given here in hexadecimal.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;

        private string _pc;

        protected System.Windows.Forms.SaveFileDialog saveFileDialog;

        private IDictionary<TaxPerm, string> printPermArray;

        private IDictionary<string, string> printedTables;

        protected System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCurrentSbny;
        private Sky.Tax.UIControls.MyTextBox txtCurrentSbny;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbData;
        private System.Windows.Forms.ComboBox skyComboBox_pc;
        private System.Windows.Forms.Label Label_pc;
        private System.Windows.Forms.GroupBox skyGroupBox_Operation;
        private System.Windows.Forms.GroupBox gbForm;
        protected Sky.Tax.UIControls.ListView lstTableNames;
        protected System.Windows.Forms.CheckBox skyCheckBox_All;
        protected System.Windows.Forms.Label lbl_msg;

        /// <summary>
        /// Subclasses return true to demand at least one chosen table before printing.
        /// </summary>
        protected virtual bool MustHasItem
        {
            get { return false; }
        }
        /// <summary>
        /// Base filter by default; subclasses can narrow it.
        /// </summary>
        protected virtual string Where
        {
            get { return BaseWhere; }
        }

        protected string PC
        {
            get { return _pc; }
        }


        protected IDictionary<TaxPerm, string> PrintPermArray
        {
            get { return printPermArray; }
        }

        protected IDictionary<string, string> PrintedTables
        {
            get { return printedTables; }
            set { printedTables = value; }
        }

    }
}
