using Sky.Framework.UI;
using Sky.Tax.Model;
using Sky.Tax.SysPermHelper;
using MyTextBox = Sky.Tax.UIControls.MyTextBox;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Form for the monthly rate settings. Monthrates is null until m_Monthrates is assigned.
    /// </summary>
    public class frmRateSetting : MyForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private ComboBox combSkSjjg;
        private Label label8;
        private ComboBox cmbPriceType;
        private Label label9;
        private Button btnOk;
        private Button btnCancel;
        private Button btnExit;
        private Panel panel2;
        private Label label10;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private MyTextBox txtHdslSet;

        private Monthrate myMonthrate;
        /// <summary>
        /// Hands out the backing list itself, so callers that change it change this form's data.
        /// </summary>
        public IList<Monthrate> Monthrates { get { return m_Monthrates; } }
        /// <summary>
        /// Names for generated controls, with a double underscore between the two parts; arguments
        /// 3 and 5 give "ctr_3__5".
        /// </summary>
        private const string INPUT_CONTROL_FORMAT_NAME = "ctr_{0}__{1}";
        private const string LABEL_CONTROL_FORMAT_NAME = "lab_{0}__{1}";

        private IList<Monthrate> m_Monthrates;
        private ColsRemarkCollection m_HsslColsRemarkCollection;
    }

    /// <summary>
    /// Pairs a month number with its display text.
    /// </summary>
    internal class SkyMonth
    {
        public int MonthNo { get; set; }
        public string MonthText { get; set; }
    }
}
