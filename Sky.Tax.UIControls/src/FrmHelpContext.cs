/*
 * Shows a read-only help grid for a described table, with one row per visible column: the column's
 * alias, a fill-in note and its hidden name. The constructor builds the empty three-column grid.
 * ShowHelp fills it, and it can be called again on the same form because it clears the old rows
 * first.
 */
using System.Drawing;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Merchandise;
using Sky.Tax.Factory;


namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 帮助窗口类。
    /// </summary>
    public class FrmHelpContext : TaxForm
    {
        /// <summary>
        /// Color defaults to Color.Empty, so each of these colors is empty until it is assigned.
        /// </summary>
        private Color _normalColorTextBox;
        private Color _focusColorTextBox;
        private Color _normalColorLabel;
        private System.ComponentModel.IContainer components;
        private Panel panelTool;
        private Panel panelForm;
        private DataGridView dg_Help;
        private DataGridViewTextBoxColumn colABSTRACT;
        private DataGridViewTextBoxColumn colDETAIL;
        private DataGridViewTextBoxColumn colUNIQUEID;

        public FrmHelpContext()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelForm = new Panel();
            this.dg_Help = new DataGridView();
            this.colABSTRACT = new DataGridViewTextBoxColumn();
            this.colDETAIL = new DataGridViewTextBoxColumn();
            this.colUNIQUEID = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Help)).BeginInit();
            this.panelForm.SuspendLayout();
            this.SuspendLayout();
            this.colABSTRACT.Name = "ABSTRACT";
            this.colABSTRACT.HeaderText = "项目";
            this.colABSTRACT.Width = 140;
            this.colDETAIL.Name = "DETAIL";
            this.colDETAIL.HeaderText = "填写说明";
            this.colDETAIL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colUNIQUEID.Name = "UNIQUEID";
            this.colUNIQUEID.Visible = false;
            this.dg_Help.Columns.AddRange(new DataGridViewColumn[] { this.colABSTRACT, this.colDETAIL, this.colUNIQUEID });
            this.dg_Help.Dock = DockStyle.Fill;
            this.dg_Help.ReadOnly = true;
            this.dg_Help.AllowUserToAddRows = false;
            this.dg_Help.RowHeadersVisible = false;
            this.dg_Help.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.panelForm.Controls.Add(this.dg_Help);
            this.panelForm.Dock = DockStyle.Fill;
            this.Controls.Add(this.panelForm);
            this.ClientSize = new Size(520, 360);
            this.Name = "FrmHelpContext";
            this.Text = "填写说明";
            ((System.ComponentModel.ISupportInitialize)(this.dg_Help)).EndInit();
            this.panelForm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 列出表中各列的填写说明(类型、长度、必输、格式),并选中指定的列
        /// </summary>
        public void ShowHelp(TablesRemark table, string colName)
        {
            this.Text = table.Alias + " - 填写说明";
            // Clearing first keeps a repeated ShowHelp call from adding rows after the previous
            // table's rows.
            this.dg_Help.Rows.Clear();
            foreach (ColsRemark col in table.Cols)
            {
                // Hidden columns get no row, so a colName that names one selects nothing.
                if (!col.Visible)
                    continue;
                // For example, type name X with Length 12, Scale 2, IsMustInput true and remark R
                // gives "X(12,2),必须填写,R". Length 0 drops the parentheses entirely, and a Scale of
                // 0 drops ",2".
                string detail = col.DataType.Name + (col.DataType.Length > 0 ? "(" + col.DataType.Length + (col.DataType.Scale > 0 ? "," + col.DataType.Scale : "") + ")" : "")
                    + (col.IsMustInput ? ",必须填写" : "") + (string.IsNullOrEmpty(col.ValidateExpressionRemark) ? "" : "," + col.ValidateExpressionRemark);
                int index = this.dg_Help.Rows.Add(col.Alias, detail, col.Name);
                // The match is exact and case-sensitive; if several rows match, the last one stays
                // current. Cells[0] is used because the hidden name column cannot hold the current
                // cell.
                if (col.Name == colName)
                    this.dg_Help.CurrentCell = this.dg_Help.Rows[index].Cells[0];
            }
        }

        /// <summary>
        /// Runs once, before the help window type is first used.
        /// </summary>
        static FrmHelpContext()
        {
            ElberexCopyRight.Startup();
        }
    }
}
