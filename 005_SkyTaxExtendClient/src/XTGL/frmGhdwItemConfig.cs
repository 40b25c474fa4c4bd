using Sky.Tax.RunTime;
using Sky.Framework.UI;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.ExtFactory;

namespace Sky.Tax.Extend.Client.XTGL {
	/// <summary>
	/// Buyer details editor. f_id holds the record's id for derived forms.
	/// </summary>
	public class frmGhdwItemConfig : MyModelForm {
		protected string f_id;
        /// <summary>
        /// Public, so the opening code can set this mode before showing the form.
        /// </summary>
        public int m_AddorUpdate;
        private TbInfo tbInfo;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Public so the caller can fill and read them. KZYH, GHDWDZ and GHDW each have an _EN
        /// twin, but KHDM and JHFS have none.
        /// </summary>
        public TextBox txt_JHFS;
        public TextBox txt_KZYH_EN;
        public TextBox txt_KZYH;
        public TextBox txt_GHDWDZ_EN;
        public TextBox txt_GHDWDZ;
        public TextBox txt_GHDW_EN;
        public TextBox txt_GHDW;
        public TextBox txt_KHDM;
        private Label label9;
	}
}
