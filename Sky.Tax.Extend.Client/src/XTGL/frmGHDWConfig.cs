/*
 * Lists supplier rows from xt_ghdw in a grid and edits them either in frmGhdwItemConfig dialogs or
 * directly in the grid. Column headers are copied from the dialog's labels, and the dialog's text
 * boxes are found by name. The Cols order, label1..label8 and the txt_<COLUMN> names in that
 * dialog must therefore stay aligned. Every add, edit, delete or save reloads the grid from the
 * table.
 */
using Sky.Framework;
using Sky.Tax.ExtFactory;
using Sky.Tax.RunTime;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.XTGL
{
    /// <summary>
    /// 供货单位设置
    /// </summary>
	public class FrmGHDWConfig : Sky.Framework.UI.MyModelForm
	{
		#region 常量
		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnAddRow;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components = null;



		private const string TABLE_NAME = "xt_ghdw";

		public FrmGHDWConfig()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    this.groupBox1 = new System.Windows.Forms.GroupBox();
		    this.btnAddRow = new System.Windows.Forms.Button();
		    this.btnDelete = new System.Windows.Forms.Button();
		    this.btnSave = new System.Windows.Forms.Button();
		    this.panel1 = new System.Windows.Forms.Panel();
		    this.dataGridView1 = new System.Windows.Forms.DataGridView();
		    this.groupBox1.SuspendLayout();
		    this.panel1.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // groupBox1
		    // 
		    this.groupBox1.Name = "groupBox1";
		    this.groupBox1.Size = new System.Drawing.Size(640, 48);
		    this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
		    this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAddRow, this.btnDelete, this.btnSave });
		    // 
		    // btnAddRow
		    // 
		    this.btnAddRow.Location = new System.Drawing.Point(12, 14);
		    this.btnAddRow.Name = "btnAddRow";
		    this.btnAddRow.Size = new System.Drawing.Size(75, 25);
		    this.btnAddRow.Text = "新增";
		    this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
		    // 
		    // btnDelete
		    // 
		    this.btnDelete.Location = new System.Drawing.Point(93, 14);
		    this.btnDelete.Name = "btnDelete";
		    this.btnDelete.Size = new System.Drawing.Size(75, 25);
		    this.btnDelete.Text = "删除";
		    this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
		    // 
		    // btnSave
		    // 
		    this.btnSave.Location = new System.Drawing.Point(174, 14);
		    this.btnSave.Name = "btnSave";
		    this.btnSave.Size = new System.Drawing.Size(75, 25);
		    this.btnSave.Text = "保存";
		    this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		    // 
		    // panel1
		    // 
		    this.panel1.Name = "panel1";
		    this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.dataGridView1 });
		    // 
		    // dataGridView1
		    // 
		    this.dataGridView1.Name = "dataGridView1";
		    this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.dataGridView1.AllowUserToAddRows = false;
		    this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		    this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
		    // 
		    // FrmGHDWConfig
		    // 
		    this.ClientSize = new System.Drawing.Size(640, 400);
		    this.Controls.Add(this.panel1);
		    this.Controls.Add(this.groupBox1);
		    this.Name = "FrmGHDWConfig";
		    this.Text = "供货单位设置";
		    this.Load += new System.EventHandler(this.FrmGHDWConfig_Load);
		    this.panel1.ResumeLayout(false);
		    this.panel1.PerformLayout();
		    this.groupBox1.ResumeLayout(false);
		    this.groupBox1.PerformLayout();
		    this.ResumeLayout(false);
		}

		private void FrmGHDWConfig_Load(object sender, System.EventArgs e)
		{
			LoadData();
		}

		/// <summary>读出各供货单位,列标题取单行编辑窗的标签</summary>
		private void LoadData()
		{
			// Rows are ordered by khdm. The id column is hidden but kept, because edit, delete and
			// save need it.
			dataGridView1.DataSource = new TbInfo(TABLE_NAME).Select("khdm");
			dataGridView1.Columns["id"].Visible = false;
			// The dialog is created only to read its label texts. Cols[i] takes the text of
			// label(i+1) with trailing full-width colons removed, so "X：" becomes "X". A missing
			// label makes the [0] index throw.
			using (frmGhdwItemConfig item = new frmGhdwItemConfig())
				for (int i = 0; i < Cols.Length; i++)
					dataGridView1.Columns[Cols[i]].HeaderText = item.Controls.Find("label" + (i + 1), true)[0].Text.TrimEnd('：');
		}

		/// <summary>单行编辑窗中输入框的次序(与其标签 label1..label8 对应)</summary>
		private static readonly string[] Cols = { "khdm", "jhfs", "ghdw", "ghdw_en", "ghdwdz", "ghdwdz_en", "kzyh", "kzyh_en" };

		private void btnAddRow_Click(object sender, System.EventArgs e)
		{
			using (frmGhdwItemConfig item = new frmGhdwItemConfig())
			{
				// Sets 0 here and 1 on double-click. The grid reloads only when the dialog returns
				// OK.
				item.m_AddorUpdate = 0;
				if (item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					LoadData();
			}
		}

		/// <summary>双击一行:在单行编辑窗中修改</summary>
		private void dataGridView1_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Clicks on the header row give RowIndex -1.
			if (e.RowIndex < 0)
				return;
			System.Data.DataRowView row = (System.Data.DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem;
			using (frmGhdwItemConfig item = new frmGhdwItemConfig())
			{
				item.m_AddorUpdate = 1;
				foreach (string col in Cols)
					((System.Windows.Forms.TextBox)item.Controls.Find("txt_" + col.ToUpperInvariant(), true)[0]).Text = System.Convert.ToString(row[col]);
				if (item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					LoadData();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (dataGridView1.CurrentRow == null)
			{
				ShowMessage("请选择要删除的供货单位");
				return;
			}
			// Deletes by the current row's hidden id, then reloads.
			new TbInfo(TABLE_NAME).Delete(System.Convert.ToString(((System.Data.DataRowView)dataGridView1.CurrentRow.DataBoundItem)["id"]));
			LoadData();
		}

		/// <summary>保存表格中改过的行</summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			dataGridView1.EndEdit();
			System.Data.DataTable dt = (System.Data.DataTable)dataGridView1.DataSource;
			TbInfo table = new TbInfo(TABLE_NAME);
			foreach (System.Data.DataRow row in dt.Rows)
			{
				// Only rows edited in the grid are saved. Users cannot add grid rows, so Added
				// rows do not occur. Each Cols value is saved as trimmed text, with an empty cell
				// stored as "".
				if (row.RowState != System.Data.DataRowState.Modified)
					continue;
				System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
				foreach (string col in Cols)
					values[col] = System.Convert.ToString(row[col]).Trim();
				table.Save(System.Convert.ToString(row["id"]), values);
			}
			LoadData();
			ShowMessage("保存成功");
		}

		/// <summary>
		/// Runs once, before the first instance is created.
		/// </summary>
		static FrmGHDWConfig()
		{
			ElberexCopyRight.Startup();
		}
	}
}
