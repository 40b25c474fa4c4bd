using Sky.Framework;
using Sky.Tax.Factory;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Settings form. Each rdo_ pair or trio sits on its own panel, so only one choice per setting
    /// can be checked at a time.
    /// </summary>
    public class frmOtherBasicSetting : Sky.Framework.UI.MyForm
    {
        private System.ComponentModel.IContainer components = null;


        private GroupBox groupBox1;
        private Label label13;
        private Label label16;
        private Label label15;
        private Label label12;
        private Panel panPkyjss;
        private Button btnOk;
        private Button btnCancel;
        private Label Isks;
        private Label label9;
        private RadioButton rdo_JeShensh_Yes;
        private RadioButton rdo_JeShensh_No;
        private Panel panShensh;
        private Panel panAcountType;
        private RadioButton rdo_AcountType_Zjss;
        private RadioButton rdo_AcountType_Kpss;
        private Panel panFpczfl;
        private RadioButton rdo_Invoicetypeclass_One;
        private RadioButton rdo_Invoicetypeclass_Two;
        private Panel panWmrz;
        private RadioButton rdo_Marzs_Yes;
        private RadioButton rdo_Marzs_No;
        private TextBox txtkpsscount;
        private RadioButton rdo_Marzs_Virtual;
        private Panel panJsyjss;
        private RadioButton rdo_Perhaps_YES;
        private RadioButton rdo_Perhaps_NO;
        private RadioButton rdo_Perhaps_Qm;
        private TextBox txtzjsscount;
        private Panel panNow;
        private RadioButton rdo_Now_Current;
        private RadioButton rdo_Now_OldSet;
        private RadioButton rdo_Now_HisNew;
        private TextBox txtjsscount;
        private Panel panDeRa;
        private RadioButton rdo_DeRL_NO;
        private RadioButton rdo_DeRL_YES;
        private Label label1;
        /// <summary>
        /// 纳税人类型
        /// </summary>
        private string taxCategory;
        /// <summary>
        /// Holds the selected option values as strings, one per radio group.
        /// </summary>
        private string strISlYes;
        private string strInvoiceTypeClass;
        private string strMarzs;
        private string strDeRL;
        private string strNow;
        private string strAcountType;
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static frmOtherBasicSetting()
        {
            ElberexCopyRight.Startup();
        }
    }
}
