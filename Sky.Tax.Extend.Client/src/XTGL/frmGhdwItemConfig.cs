/*
 * Adds or edits one row of table xt_ghdw. The opener sets m_AddorUpdate and, for an edit, fills
 * txt_KHDM before showing the form. The Load handler then finds that row's id. OK rejects a khdm
 * that already exists, saves every box into the column named after it, and closes with
 * DialogResult.OK.
 */
using Sky.Tax.RunTime;
using Sky.Framework.UI;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.ExtFactory;

namespace Sky.Tax.Extend.Client.XTGL {
	/// <summary>
	/// Supplier (供货单位) details editor. f_id holds the record's id for derived forms.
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

		public frmGhdwItemConfig() {
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    this.label9 = new System.Windows.Forms.Label();
		    this.groupBox1 = new System.Windows.Forms.GroupBox();
		    this.label1 = new System.Windows.Forms.Label();
		    this.txt_KHDM = new System.Windows.Forms.TextBox();
		    this.label2 = new System.Windows.Forms.Label();
		    this.txt_JHFS = new System.Windows.Forms.TextBox();
		    this.label3 = new System.Windows.Forms.Label();
		    this.txt_GHDW = new System.Windows.Forms.TextBox();
		    this.label4 = new System.Windows.Forms.Label();
		    this.txt_GHDW_EN = new System.Windows.Forms.TextBox();
		    this.label5 = new System.Windows.Forms.Label();
		    this.txt_GHDWDZ = new System.Windows.Forms.TextBox();
		    this.label6 = new System.Windows.Forms.Label();
		    this.txt_GHDWDZ_EN = new System.Windows.Forms.TextBox();
		    this.label7 = new System.Windows.Forms.Label();
		    this.txt_KZYH = new System.Windows.Forms.TextBox();
		    this.label8 = new System.Windows.Forms.Label();
		    this.txt_KZYH_EN = new System.Windows.Forms.TextBox();
		    this.btnOk = new System.Windows.Forms.Button();
		    this.btnCancel = new System.Windows.Forms.Button();
		    this.groupBox1.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // label9
		    // 
		    this.label9.Location = new System.Drawing.Point(12, 12);
		    this.label9.Name = "label9";
		    this.label9.Size = new System.Drawing.Size(400, 20);
		    // 
		    // groupBox1
		    // 
		    this.groupBox1.Location = new System.Drawing.Point(12, 36);
		    this.groupBox1.Name = "groupBox1";
		    this.groupBox1.Size = new System.Drawing.Size(456, 270);
		    this.groupBox1.Text = "供货单位";
		    this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txt_KHDM, this.label2, this.txt_JHFS, this.label3, this.txt_GHDW, this.label4, this.txt_GHDW_EN, this.label5, this.txt_GHDWDZ, this.label6, this.txt_GHDWDZ_EN, this.label7, this.txt_KZYH, this.label8, this.txt_KZYH_EN });
		    // 
		    // label1
		    // 
		    this.label1.Location = new System.Drawing.Point(12, 25);
		    this.label1.Name = "label1";
		    this.label1.Size = new System.Drawing.Size(110, 20);
		    this.label1.Text = "客户代码：";
		    // 
		    // txt_KHDM
		    // 
		    this.txt_KHDM.Location = new System.Drawing.Point(124, 22);
		    this.txt_KHDM.Name = "txt_KHDM";
		    this.txt_KHDM.Size = new System.Drawing.Size(316, 21);
		    // 
		    // label2
		    // 
		    this.label2.Location = new System.Drawing.Point(12, 55);
		    this.label2.Name = "label2";
		    this.label2.Size = new System.Drawing.Size(110, 20);
		    this.label2.Text = "交货方式：";
		    // 
		    // txt_JHFS
		    // 
		    this.txt_JHFS.Location = new System.Drawing.Point(124, 52);
		    this.txt_JHFS.Name = "txt_JHFS";
		    this.txt_JHFS.Size = new System.Drawing.Size(316, 21);
		    // 
		    // label3
		    // 
		    this.label3.Location = new System.Drawing.Point(12, 85);
		    this.label3.Name = "label3";
		    this.label3.Size = new System.Drawing.Size(110, 20);
		    this.label3.Text = "供货单位：";
		    // 
		    // txt_GHDW
		    // 
		    this.txt_GHDW.Location = new System.Drawing.Point(124, 82);
		    this.txt_GHDW.Name = "txt_GHDW";
		    this.txt_GHDW.Size = new System.Drawing.Size(316, 21);
		    // 
		    // label4
		    // 
		    this.label4.Location = new System.Drawing.Point(12, 115);
		    this.label4.Name = "label4";
		    this.label4.Size = new System.Drawing.Size(110, 20);
		    this.label4.Text = "供货单位(英文)：";
		    // 
		    // txt_GHDW_EN
		    // 
		    this.txt_GHDW_EN.Location = new System.Drawing.Point(124, 112);
		    this.txt_GHDW_EN.Name = "txt_GHDW_EN";
		    this.txt_GHDW_EN.Size = new System.Drawing.Size(316, 21);
		    // 
		    // label5
		    // 
		    this.label5.Location = new System.Drawing.Point(12, 145);
		    this.label5.Name = "label5";
		    this.label5.Size = new System.Drawing.Size(110, 20);
		    this.label5.Text = "供货单位地址：";
		    // 
		    // txt_GHDWDZ
		    // 
		    this.txt_GHDWDZ.Location = new System.Drawing.Point(124, 142);
		    this.txt_GHDWDZ.Name = "txt_GHDWDZ";
		    this.txt_GHDWDZ.Size = new System.Drawing.Size(316, 21);
		    // 
		    // label6
		    // 
		    this.label6.Location = new System.Drawing.Point(12, 175);
		    this.label6.Name = "label6";
		    this.label6.Size = new System.Drawing.Size(110, 20);
		    this.label6.Text = "地址(英文)：";
		    // 
		    // txt_GHDWDZ_EN
		    // 
		    this.txt_GHDWDZ_EN.Location = new System.Drawing.Point(124, 172);
		    this.txt_GHDWDZ_EN.Name = "txt_GHDWDZ_EN";
		    this.txt_GHDWDZ_EN.Size = new System.Drawing.Size(316, 21);
		    // 
		    // label7
		    // 
		    this.label7.Location = new System.Drawing.Point(12, 205);
		    this.label7.Name = "label7";
		    this.label7.Size = new System.Drawing.Size(110, 20);
		    this.label7.Text = "开证银行：";
		    // 
		    // txt_KZYH
		    // 
		    this.txt_KZYH.Location = new System.Drawing.Point(124, 202);
		    this.txt_KZYH.Name = "txt_KZYH";
		    this.txt_KZYH.Size = new System.Drawing.Size(316, 21);
		    // 
		    // label8
		    // 
		    this.label8.Location = new System.Drawing.Point(12, 235);
		    this.label8.Name = "label8";
		    this.label8.Size = new System.Drawing.Size(110, 20);
		    this.label8.Text = "开证银行(英文)：";
		    // 
		    // txt_KZYH_EN
		    // 
		    this.txt_KZYH_EN.Location = new System.Drawing.Point(124, 232);
		    this.txt_KZYH_EN.Name = "txt_KZYH_EN";
		    this.txt_KZYH_EN.Size = new System.Drawing.Size(316, 21);
		    // 
		    // btnOk
		    // 
		    this.btnOk.Location = new System.Drawing.Point(312, 314);
		    this.btnOk.Name = "btnOk";
		    this.btnOk.Size = new System.Drawing.Size(75, 25);
		    this.btnOk.Text = "确定";
		    this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.Location = new System.Drawing.Point(393, 314);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.Size = new System.Drawing.Size(75, 25);
		    this.btnCancel.Text = "取消";
		    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    // 
		    // frmGhdwItemConfig
		    // 
		    this.ClientSize = new System.Drawing.Size(480, 352);
		    this.Controls.Add(this.btnCancel);
		    this.Controls.Add(this.btnOk);
		    this.Controls.Add(this.groupBox1);
		    this.Controls.Add(this.label9);
		    this.Name = "frmGhdwItemConfig";
		    this.Text = "供货单位";
		    this.AcceptButton = this.btnOk;
		    this.CancelButton = this.btnCancel;
		    this.Load += new System.EventHandler(this.frmGhdwItemConfig_Load);
		    this.groupBox1.ResumeLayout(false);
		    this.groupBox1.PerformLayout();
		    this.ResumeLayout(false);
		}

		/// <summary>输入框与其列(txt_ 后的部分)</summary>
		private TextBox[] Boxes() {
			return new TextBox[] { txt_KHDM, txt_JHFS, txt_GHDW, txt_GHDW_EN, txt_GHDWDZ, txt_GHDWDZ_EN, txt_KZYH, txt_KZYH_EN };
		}

		/// <summary>修改时(m_AddorUpdate 为 1)按打开者填入的客户代码找到该行</summary>
		private void frmGhdwItemConfig_Load(object sender, System.EventArgs e) {
			tbInfo = new TbInfo("xt_ghdw");
			Text = m_AddorUpdate == 1 ? "修改供货单位" : "新增供货单位";
			if (m_AddorUpdate == 1) {
				// Quotes in the code are doubled so the DataTable filter expression stays valid;
				// the text is matched as typed, untrimmed.
				System.Data.DataRow[] rows = tbInfo.Select("khdm").Select("khdm = '" + txt_KHDM.Text.Replace("'", "''") + "'");
				// With no match, f_id stays null, as in add mode.
				f_id = rows.Length > 0 ? System.Convert.ToString(rows[0]["id"]) : null;
			}
		}

		/// <summary>客户代码不能与其他行重复;写入后关闭</summary>
		private void btnOk_Click(object sender, System.EventArgs e) {
			// Checked before anything is written. On a clash label9 turns red and the form stays
			// open.
			if (tbInfo.Exists("khdm", txt_KHDM.Text.Trim(), f_id)) {
				label9.ForeColor = System.Drawing.Color.Red;
				label9.Text = "客户代码已存在";
				ShowMessage(label9.Text);
				return;
			}
			System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
			foreach (TextBox box in Boxes())
				values[box.Name.Substring(4).ToLowerInvariant()] = box.Text.Trim();
			// After the first save, f_id holds the returned id, so a later save on the same form
			// targets that row.
			f_id = tbInfo.Save(f_id, values);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
