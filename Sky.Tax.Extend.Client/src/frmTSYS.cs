/*
 * Extends frmSBSJZC with an export button placed in the base's panTool. Clicking it writes the
 * base grid's bound table to an .xls file named from TableName, SBNY and PC, and does nothing but
 * show a message when no rows are bound.
 */
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.ExtFactory;
using Sky.Tax.Model;
using Sky.Tax.SysPermHelper;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client {
	public partial class frmTSYS : frmSBSJZC {
		private bool m_Flag;
		private System.ComponentModel.IContainer components;
		private Button btnDC;

		public frmTSYS() {
			InitializeComponent();
            // This must come after InitializeComponent, which creates btnDC; any earlier and the
            // field is null.
            this.btnDC.Visible = true;
		}

		private void InitializeComponent() {
			this.btnDC = new Button();
			this.btnDC.Location = new System.Drawing.Point(325, 6);
			this.btnDC.Name = "btnDC";
			this.btnDC.Text = "导出";
			this.btnDC.Visible = false;
			this.btnDC.Click += new System.EventHandler(this.btnDC_Click);
			this.panTool.Controls.Add(this.btnDC);
			this.Name = "frmTSYS";
			this.Text = "退税预审数据";
		}

		/// <summary>把查询结果导出为 Excel 文件</summary>
		private void btnDC_Click(object sender, System.EventArgs e) {
			System.Data.DataTable dt = dgvData.DataSource as System.Data.DataTable;
			if (dt == null || dt.Rows.Count == 0) {
				ShowMessage("没有可导出的数据，请先查询");
				return;
			}
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				dialog.Filter = "Excel 文件(*.xls)|*.xls";
				// The name joins the base's TableName, SBNY and PC with underscores and adds .xls.
				dialog.FileName = TableName + "_" + SBNY + "_" + PC + ".xls";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					Export(dt, dialog.FileName);
			}
		}

		private void Export(System.Data.DataTable dt, string fileName) {
			new ExcelHelper_NPOI().ExportDataTableToExcel(dt, fileName);
			// Set only after the exporter returns, so a failed write leaves it unchanged.
			m_Flag = true;
			ShowMessage("已导出 " + dt.Rows.Count + " 行到 " + fileName);
		}
	}
}
