/*
 * Fetches customs declarations from the HTTP service named by the URL_HGSJ setting and saves the
 * chosen items. A search posts type, code and date range from a background thread and returns to
 * the UI thread through BeginInvoke, where EndSearch parses the reply into the grid with every row
 * checked. Sync writes the checked rows through the import or export declaration factory,
 * depending on the type recorded when the results arrived. IsRunning keeps two searches from
 * overlapping.
 */
using Sky.Framework.Helper;
using Sky.Tax.ExtFactory;
using System.Windows.Forms;
using Sky.Framework.UI;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Customs declaration sync form. Export and import declarations each have their own handle.
	/// </summary>
	public class frmSync_HGSJ : Sky.Framework.UI.MyForm {
		protected IDatabaseAccess sqlHelper;
        private ExportDeclaration factCkbgd;
        private ImportDeclaration factJkbgd;
        /// <summary>
        /// Any work on this thread must reach the controls through Invoke, because Windows Forms
        /// controls belong to the UI thread.
        /// </summary>
        private System.Threading.Thread thread;
        private frmProgress progressForm;
        /// <summary>
        /// The customer queries are readonly, so they are fixed once the form is built.
        /// </summary>
        private readonly string sqlGetKhxx;
        private readonly string sqlGetBsellEn;
        private readonly string sqlCheckKhExists;
        private readonly string sqlInsertKh;
        private readonly string sqlReplaceKhCs;
        private bool IsDocking;
        /// <summary>
        /// Records the type combo's text when results arrive, so Sync picks its factory from this
        /// and not from the combo's current value.
        /// </summary>
        private string _JKBGD_ts;
        /// <summary>
        /// Empty when the setting is missing; the address then becomes /DecQuery.
        /// </summary>
        private string postUrl;
        private string webServerPath;
		/// <summary>
		/// IsSetting and IsRunning are separate flags; m_Count is a separate counter.
		/// </summary>
		private bool IsSetting;
		/// <summary>
		/// Set when a search starts and cleared only in EndSearch, so clicks while a reply is
		/// pending are ignored.
		/// </summary>
		private bool IsRunning;
		private int m_Count;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MaskedTextBox txtBegin;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.MaskedTextBox txtEnd;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label5;
		private Sky.Tax.UIControls.DataGridView dataGridView1;
		/// <summary>
		/// Select-all toggle for the result grid.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAll;

		public frmSync_HGSJ() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBegin = new System.Windows.Forms.MaskedTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtEnd = new System.Windows.Forms.MaskedTextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkAll = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSync = new System.Windows.Forms.Button();
			this.dataGridView1 = new Sky.Tax.UIControls.DataGridView();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.cmbType, this.label2, this.txtCode, this.label3, this.txtBegin, this.label4, this.txtEnd, this.btnSearch });
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Height = 56;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Text = "查询海关数据";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 26);
			this.label1.Name = "label1";
			this.label1.Text = "类型";
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Items.AddRange(new object[] { "出口报关单", "进口报关单" });
			this.cmbType.Location = new System.Drawing.Point(45, 22);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(90, 20);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(145, 26);
			this.label2.Name = "label2";
			this.label2.Text = "海关代码";
			this.txtCode.Location = new System.Drawing.Point(205, 22);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(90, 21);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(305, 26);
			this.label3.Name = "label3";
			this.label3.Text = "起始日期";
			this.txtBegin.Location = new System.Drawing.Point(365, 22);
			this.txtBegin.Mask = "00000000";
			this.txtBegin.Name = "txtBegin";
			this.txtBegin.Size = new System.Drawing.Size(70, 21);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(445, 26);
			this.label4.Name = "label4";
			this.label4.Text = "截止日期";
			this.txtEnd.Location = new System.Drawing.Point(505, 22);
			this.txtEnd.Mask = "00000000";
			this.txtEnd.Name = "txtEnd";
			this.txtEnd.Size = new System.Drawing.Size(70, 21);
			this.btnSearch.Location = new System.Drawing.Point(590, 21);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Text = "查询";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkAll, this.label5, this.btnSync });
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Height = 36;
			this.panel1.Name = "panel1";
			this.chkAll.AutoSize = true;
			this.chkAll.Location = new System.Drawing.Point(10, 10);
			this.chkAll.Name = "chkAll";
			this.chkAll.Text = "全选";
			this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(80, 11);
			this.label5.Name = "label5";
			this.btnSync.Location = new System.Drawing.Point(400, 6);
			this.btnSync.Name = "btnSync";
			this.btnSync.Text = "同步";
			this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			// 
			// frmSync_HGSJ
			// 
			this.ClientSize = new System.Drawing.Size(900, 500);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmSync_HGSJ";
			this.Text = "海关数据同步";
			this.Load += new System.EventHandler(this.frmSync_HGSJ_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>海关数据服务的地址(软件设置 URL_HGSJ)、本企业海关代码与本月的起止日期</summary>
		private void frmSync_HGSJ_Load(object sender, System.EventArgs e) {
			sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
			factCkbgd = new ExportDeclaration();
			factJkbgd = new ImportDeclaration();
			Sky.Framework.SoftConfig url = Sky.Tax.RunTime.TaxRunning.Global.SoftConfigs["URL_HGSJ"];
			postUrl = url == null ? "" : url.ItemValue;
			webServerPath = "DecQuery";
			cmbType.SelectedIndex = 0;
			txtCode.Text = Sky.Tax.RunTime.TaxRunning.Global.UserSetting.HGQYDM;
			Sky.Tax.Extend.Client.SJZL.ExportJSFPDataTableSchema.ThisMonth(txtBegin, txtEnd);
		}

		/// <summary>
		/// 在后台线程向海关数据服务查询,返回的报文列在表格中
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e) {
			if (IsRunning)
				return;
			IsRunning = true;
			System.Collections.Specialized.NameValueCollection form = new System.Collections.Specialized.NameValueCollection();
			form["type"] = cmbType.SelectedIndex == 0 ? "E" : "I";
			form["code"] = txtCode.Text.Trim();
			form["begin"] = txtBegin.Text;
			form["end"] = txtEnd.Text;
			// A trailing slash on the setting is removed so the path joins with exactly one slash.
			string address = postUrl.TrimEnd('/') + "/" + webServerPath;
			// The analyzer and the form values are built on the UI thread, so the worker thread
			// reads no controls.
			EportXmlAnalyzer analyzer = new EportXmlAnalyzer(txtCode.Text.Trim());
			progressForm = new frmProgress("正在查询海关数据……");
			progressForm.Show(this);
			thread = new System.Threading.Thread(delegate() {
				string xml = null, error = null;
				// Only WebException is caught; its message goes to EndSearch instead of a reply.
				try {
					using (System.Net.WebClient client = new System.Net.WebClient())
						xml = System.Text.Encoding.UTF8.GetString(client.UploadValues(address, form));
				}
				catch (System.Net.WebException ex) {
					error = ex.Message;
				}
				// BeginInvoke runs EndSearch on the UI thread on success and failure alike, which
				// is where progressForm and IsRunning are reset.
				BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate() { EndSearch(analyzer, xml, error); }));
			});
			// A background thread does not keep the process alive after the forms close.
			thread.IsBackground = true;
			thread.Start();
		}

		private void EndSearch(EportXmlAnalyzer analyzer, string xml, string error) {
			progressForm.Close();
			IsRunning = false;
			if (error != null) {
				ShowMessage("连接海关数据服务失败：" + error);
				return;
			}
			System.Data.DataTable dt = analyzer.Analyze(xml);
			// The selection column is placed first, and every row starts selected.
			dt.Columns.Add("选择", typeof(bool)).SetOrdinal(0);
			foreach (System.Data.DataRow row in dt.Rows)
				row["选择"] = true;
			dataGridView1.DataSource = dt;
			_JKBGD_ts = cmbType.Text;
			label5.Text = _JKBGD_ts + "：" + dt.Rows.Count + " 项商品";
			ShowMessage("查到 " + dt.Rows.Count + " 项商品");
		}

		private void chkAll_CheckedChanged(object sender, System.EventArgs e) {
			// Before any search there is no table, so the toggle does nothing.
			System.Data.DataTable dt = dataGridView1.DataSource as System.Data.DataTable;
			if (dt == null)
				return;
			foreach (System.Data.DataRow row in dt.Rows)
				row["选择"] = chkAll.Checked;
		}

		/// <summary>选中的商品写入出口(ckbgd)或进口(jkbgd)报关单,已有的不重复写入</summary>
		private void btnSync_Click(object sender, System.EventArgs e) {
			// Commits a checkbox edit still in progress so the filter below sees it.
			dataGridView1.EndEdit();
			System.Data.DataTable dt = dataGridView1.DataSource as System.Data.DataTable;
			System.Data.DataRow[] rows = dt == null ? new System.Data.DataRow[0] : dt.Select("选择 = true");
			if (rows.Length == 0) {
				ShowMessage("请先查询并选择要同步的报关单");
				return;
			}
			// Save returns how many were written; the rest count as existing, so 10 selected with
			// 7 written reports 3 already there.
			m_Count = (_JKBGD_ts == "进口报关单" ? factJkbgd : factCkbgd).Save(rows);
			ShowMessage("已同步 " + m_Count + " 项，" + (rows.Length - m_Count) + " 项已存在");
		}
	}
}
