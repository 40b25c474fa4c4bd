using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Extend.Model;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.UIControls;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form for entering export-refund data, with a summary grid and a detail grid, plus an import
    /// button.
    /// </summary>
    public class frmWM_TSETJ : Sky.Framework.UI.MyForm
    {
        private SqlHelper sqlHelper;

        private GroupBox groupBox1;
        private Label label5;
        private Label label2;
        private TextBox txtKhxm;
        private Button btnSave;
        private Button btnInput;
        private TextBox txtNsrsbh;
        private Label label3;
        private Label label1;
        private DataGridViewTextBoxColumn colid;
        private DataGridViewTextBoxColumn colJgh;
        private DataGridViewTextBoxColumn colNsrsbh;
        private DataGridViewTextBoxColumn colWmr;
        private DataGridViewTextBoxColumn colfpzs;
        private DataGridViewTextBoxColumn colfpzje;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label4;
        private Label label6;
        private DataGridViewTextBoxColumn colHpmc;
        private DataGridViewTextBoxColumn colSl;
        private DataGridViewTextBoxColumn colClsj;
        private DataGridViewTextBoxColumn colSlshul;
        private DataGridViewTextBoxColumn colJassjzzs;
        private DataGridViewTextBoxColumn colJsjehj;
        private DataGridViewTextBoxColumn colBz;
        private UIControls.DataGridView dgDetail;
        /// <summary> 
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Framework.Helper.ExcelHelper_NPOI excel;
        private String filename;
        private string Key申报数据校验;
        private string Key申报示例;
        private string openFilename;

        /// <summary>
        /// Matches any text that begins with '0' followed by digits. Only the start is anchored, so
        /// "012abc" also matches.
        /// </summary>
        private Regex regex = new Regex(@"^0\d*");

        /// <summary>
        /// Runs once per application domain, before the first instance of this form, so Startup
        /// precedes any field initializer above.
        /// </summary>
        static frmWM_TSETJ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
