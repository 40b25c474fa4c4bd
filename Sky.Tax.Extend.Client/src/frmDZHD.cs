/*
 * Reconciles, for the current declaration month, the jsje totals in jkbgd against the ckjhje
 * totals in ckbgd, grouped by glh. A search builds both sets of totals, then lists on each tab the
 * rows of its own table whose code starts with the typed text and whose glh totals differ from the
 * other side's, with both totals and their difference. Export writes the grid of the selected tab
 * to an .xls file.
 */
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Tax.ExtFactory;
using Sky.Tax.Model;
using Sky.Tax.CKBGDHandler;
using Sky.Framework.UI;
namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Declaration reconciliation form with two tabs, each with its own code box and grid. Results
	/// go out through an NPOI Excel helper.
	/// </summary>
	public class frmDZHD : MyForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox txtCode_kp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnSearch_kp;
		private System.Windows.Forms.TextBox txtCode_kj;
		private Sky.Tax.UIControls.DataGridView dgyblks;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Panel panel2;
		private Sky.Tax.UIControls.DataGridView dgyblls;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Fixed when the form loads, while SumByGlh and Differences read SBNY again on every
		/// search.
		/// </summary>
		private string caption;
		/// <summary>
		/// Non-generic Hashtables store keys and values as object, so every read needs a cast. A
		/// missing key returns null rather than throwing.
		/// </summary>
		private System.Collections.Hashtable jkbgdSums;
		/// <summary>
		/// Both tables are rebuilt on each search and keyed by glh text.
		/// </summary>
		private System.Collections.Hashtable ckbgdSums;
		/// <summary>
		/// These fields share the _145 suffix.
		/// </summary>
		private string L08_145;
		private string R09_145;
		private string R11_145;
		private string R20_145;
		private string OT4_145;
		private string R29_145;
		private string R31_145;
		private string OT9_145;
		private string ANM_145;
		private IDatabaseAccess sqlHelper;
		private ExcelHelper_NPOI excelHelper;

		public frmDZHD() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCode_kp = new System.Windows.Forms.TextBox();
			this.btnSearch_kp = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCode_kj = new System.Windows.Forms.TextBox();
			this.dgyblks = new Sky.Tax.UIControls.DataGridView();
			this.dgyblls = new Sky.Tax.UIControls.DataGridView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label5, this.button1, this.btnExport });
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Height = 52;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Text = "对账核对";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 24);
			this.label5.Name = "label5";
			this.button1.Location = new System.Drawing.Point(400, 19);
			this.button1.Name = "button1";
			this.button1.Text = "全部核对";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.btnExport.Location = new System.Drawing.Point(480, 19);
			this.btnExport.Name = "btnExport";
			this.btnExport.Text = "导出";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.txtCode_kp, this.label4, this.txtCode_kj, this.btnSearch_kp });
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Height = 34;
			this.panel2.Name = "panel2";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 10);
			this.label2.Name = "label2";
			this.label2.Text = "进货凭证号";
			this.txtCode_kp.Location = new System.Drawing.Point(80, 6);
			this.txtCode_kp.Name = "txtCode_kp";
			this.txtCode_kp.Size = new System.Drawing.Size(120, 21);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(215, 10);
			this.label4.Name = "label4";
			this.label4.Text = "报关单号";
			this.txtCode_kj.Location = new System.Drawing.Point(275, 6);
			this.txtCode_kj.Name = "txtCode_kj";
			this.txtCode_kj.Size = new System.Drawing.Size(120, 21);
			this.btnSearch_kp.Location = new System.Drawing.Point(410, 5);
			this.btnSearch_kp.Name = "btnSearch_kp";
			this.btnSearch_kp.Text = "查询";
			this.btnSearch_kp.Click += new System.EventHandler(this.btnSearch_kp_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabPage1.Controls.Add(this.dgyblks);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "进货凭证";
			this.tabPage2.Controls.Add(this.dgyblls);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "出口报关单";
			this.dgyblks.AllowUserToAddRows = false;
			this.dgyblks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgyblks.Name = "dgyblks";
			this.dgyblks.ReadOnly = true;
			this.dgyblls.AllowUserToAddRows = false;
			this.dgyblls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgyblls.Name = "dgyblls";
			this.dgyblls.ReadOnly = true;
			// 
			// frmDZHD
			// 
			this.ClientSize = new System.Drawing.Size(900, 500);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmDZHD";
			this.Text = "对账核对";
			this.Load += new System.EventHandler(this.frmDZHD_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void frmDZHD_Load(object sender, System.EventArgs e) {
			sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
			excelHelper = new ExcelHelper_NPOI();
			caption = "申报年月 " + Sky.Tax.RunTime.TaxRunning.Global.UserSetting.SBNY + "：进货计税金额与出口报关单的进货金额按关联号核对";
			label5.Text = caption;
		}

		/// <summary>当前申报年月各关联号的金额合计</summary>
		private System.Collections.Hashtable SumByGlh(string table, string column) {
			// Table and column names are joined into the SQL and only sbny is bound. A null glh
			// becomes the key "" and a null sum becomes 0, stored as a boxed decimal that
			// Differences unboxes.
			System.Collections.Hashtable sums = new System.Collections.Hashtable();
			Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
			foreach (System.Data.DataRow row in sql.ExecuteDatatable("select glh, sum(" + column + ") je from " + table + " where sbny = @sbny group by glh",
				sql.Parameter("@sbny", Sky.Tax.RunTime.TaxRunning.Global.UserSetting.SBNY)).Rows)
				sums[System.Convert.ToString(row["glh"])] = row.IsNull("je") ? 0m : System.Convert.ToDecimal(row["je"]);
			return sums;
		}

		/// <summary>
		/// 一方的记录(凭证号或报关单号以所填代码开头)中,关联号在另一方的金额合计不等的行,附两方合计与差额
		/// </summary>
		private System.Data.DataTable Differences(string table, string codeColumn, string code, string amountColumn, System.Collections.Hashtable own, System.Collections.Hashtable other) {
			Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
			// The code is matched as a prefix; an empty box gives % and, with ifnull, matches
			// every row including those with no code.
			System.Data.DataTable dt = sql.ExecuteDatatable("select glh 关联号, " + codeColumn + " 单证号, spdm 商品代码, spmc 商品名称, " + amountColumn + " 金额 from " + table
				+ " where sbny = @sbny and ifnull(" + codeColumn + ", '') like @code order by glh",
				sql.Parameter("@sbny", Sky.Tax.RunTime.TaxRunning.Global.UserSetting.SBNY), sql.Parameter("@code", code.Trim() + "%"));
			dt.Columns.Add("本方合计", typeof(decimal));
			dt.Columns.Add("对方合计", typeof(decimal));
			dt.Columns.Add("差额", typeof(decimal));
			// Select() returns an array, so rows can be marked deleted inside the loop.
			foreach (System.Data.DataRow row in dt.Select()) {
				string glh = System.Convert.ToString(row["关联号"]);
				// A glh missing from a side counts as 0: own 100.00 against other 98.50 keeps the
				// row with a difference of 1.50.
				decimal mine = own.ContainsKey(glh) ? (decimal)own[glh] : 0m;
				decimal theirs = other.ContainsKey(glh) ? (decimal)other[glh] : 0m;
				// Equal totals remove every row of that glh. The kept rows each repeat their glh's
				// totals, so three product rows show the same figures three times.
				if (mine == theirs) {
					row.Delete();
					continue;
				}
				row["本方合计"] = mine;
				row["对方合计"] = theirs;
				row["差额"] = mine - theirs;
			}
			// Deleted rows are dropped here, so the grid and its row count see only differences.
			dt.AcceptChanges();
			return dt;
		}

		private void btnSearch_kp_Click(object sender, System.EventArgs e) {
			// Both tables must exist before either Differences call, since each side compares
			// against the other's totals.
			jkbgdSums = SumByGlh("jkbgd", "jsje");
			ckbgdSums = SumByGlh("ckbgd", "ckjhje");
			dgyblks.DataSource = Differences("jkbgd", "jhpzh", txtCode_kp.Text, "jsje", jkbgdSums, ckbgdSums);
			dgyblls.DataSource = Differences("ckbgd", "bgdh", txtCode_kj.Text, "ckjhje", ckbgdSums, jkbgdSums);
			ShowMessage("进货凭证不符 " + dgyblks.Rows.Count + " 行，出口报关单不符 " + dgyblls.Rows.Count + " 行");
		}

		/// <summary>
		/// Clearing both boxes makes each prefix match everything, so every row of the month is
		/// checked.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e) {
			txtCode_kp.Text = "";
			txtCode_kj.Text = "";
			btnSearch_kp_Click(sender, e);
		}

		/// <summary>当前页的核对结果导出为 Excel</summary>
		private void btnExport_Click(object sender, System.EventArgs e) {
			Sky.Tax.UIControls.DataGridView grid = tabControl1.SelectedTab == tabPage1 ? dgyblks : dgyblls;
			// Null until a search has bound a table to that grid.
			System.Data.DataTable dt = grid.DataSource as System.Data.DataTable;
			if (dt == null) {
				ShowMessage("请先查询");
				return;
			}
			using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()) {
				dialog.Filter = "Excel 文件(*.xls)|*.xls";
				dialog.FileName = "对账核对_" + tabControl1.SelectedTab.Text + ".xls";
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
					excelHelper.ExportDataTableToExcel(dt, dialog.FileName);
					ShowMessage("已导出到 " + dialog.FileName);
				}
			}
		}

	}
}
