/*
 * Shows a DataTable in a read-only, full-row-select grid and tells subscribers when the current
 * row or column changes. Initial builds one text column per visible column attribute, and only
 * those columns appear because AutoGenerateColumns is off. LoadData runs a DataLoadHelper's fetch
 * function and hands the table to SetDataSource, which binds the table's default view and runs the
 * current-cell handler at once. That handler compares the current row index, column index and view
 * row filter with the values it stored last time, so OldRowIndex, OldColumnIndex and RowFilter are
 * shared state that SetDataSource resets.
 */
using System;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据列表控件(该控件将始终显示与其数据库的内容保持一致)
    /// </summary>
    public partial class DataListControl : System.Windows.Forms.UserControl
    {
        public DataListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both old indexes start at -1, the value the handler computes when no cell is current, so
        /// an empty grid raises neither change event until a cell becomes current.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.dataGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.RowHeadersWidth = 24;
            this.dataGridView.CurrentCellChanged += new EventHandler(this.dataGridView_CurrentCellChanged);
            this.panelGrid.Controls.Add(this.dataGridView);
            this.panelGrid.Dock = DockStyle.Fill;
            this.panelGrid.Name = "panelGrid";
            this.Controls.Add(this.panelGrid);
            this.Name = "DataListControl";
            this.Size = new System.Drawing.Size(300, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.OldRowIndex = -1;
            this.OldColumnIndex = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 按表说明的可见列建立表格的列
        /// </summary>
        public void Initial(Sky.Tax.SysPermHelper.TablesRemark tableRemark, ColAttributeCollection colAttributes)
        {
            TableRemark_Value = tableRemark;
            ColAttributes_Value = colAttributes;
            // Clearing first lets Initial be called again for another table; hidden attributes get
            // no column at all rather than a hidden one.
            this.dataGridView.Columns.Clear();
            foreach (ColAttribute col in colAttributes)
            {
                if (!col.Visible)
                    continue;
                System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.Name = col.Name;
                column.DataPropertyName = col.Name;
                column.HeaderText = col.Alias;
                column.SortMode = DataGridViewColumnSortMode.Automatic;
                this.dataGridView.Columns.Add(column);
            }
            // EndInitial fires after all columns exist, so a handler can adjust them.
            if (EndInitial != null)
                EndInitial(this, EventArgs.Empty);
        }

        /// <summary>
        /// 用加载器取数,取得的表作为数据源显示
        /// </summary>
        public void LoadData(DataLoadHelper helper)
        {
            IsBusy = true;
            // The finally block resets IsBusy even if the fetch function throws; the exception
            // still reaches the caller.
            try
            {
                dataLoadHelper = helper;
                SetDataSource(helper.Load());
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// 设置数据源(显示其缺省视图,随视图的过滤与排序)
        /// </summary>
        public void SetDataSource(System.Data.DataTable table)
        {
            DataSource_Value = table;
            // Resetting the stored index makes the handler call below raise CurrentRowChanged
            // whenever a row is current, even if it has the same index as before.
            this.OldRowIndex = -1;
            // A null table unbinds the grid, and RowFilter falls back to "".
            this.dataGridView.DataSource = table == null ? null : table.DefaultView;
            RowFilter = table == null ? "" : table.DefaultView.RowFilter;
            // AfterDataSourceChanged fires before the row-change event that the next line
            // triggers.
            if (AfterDataSourceChanged != null)
                AfterDataSourceChanged(this, EventArgs.Empty);
            dataGridView_CurrentCellChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 指定的数据行成为当前行;不在表格中时不变
        /// </summary>
        public void SelectRow(System.Data.DataRow row)
        {
            // This is a linear search by reference over the grid rows in their displayed (filtered
            // and sorted) order. A row hidden by the filter is not found, and the selection then
            // stays as it was.
            for (int i = 0; i < this.dataGridView.Rows.Count; i++)
            {
                System.Data.DataRowView view = this.dataGridView.Rows[i].DataBoundItem as System.Data.DataRowView;
                if (view != null && view.Row == row)
                {
                    // Setting RowIndex moves CurrentCell to the first visible cell, which raises
                    // CurrentCellChanged and so the row event.
                    RowIndex = i;
                    return;
                }
            }
        }

        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            int row = this.RowIndex;
            int col = this.dataGridView.CurrentCell == null ? -1 : this.dataGridView.CurrentCell.ColumnIndex;
            System.Windows.Forms.DataGridViewColumn column = col < 0 ? null : this.dataGridView.Columns[col];
            // A change of row filter counts as a row change even at the same index. For example,
            // if index 0 stays current after filtering, it may now show a different record.
            if (row != OldRowIndex || (DataSource_Value != null && this.dataGridView.DataSource != null && RowFilter != DataSource_Value.DefaultView.RowFilter))
            {
                OldRowIndex = row;
                RowFilter = DataSource_Value == null ? "" : DataSource_Value.DefaultView.RowFilter;
                System.Data.DataRow current = CurrentRow;
                // When a row is current, the bound table must have a rowid column.
                CurrentKey = current == null ? null : Convert.ToString(current["rowid"]);
                if (CurrentRowChanged != null)
                    CurrentRowChanged(this, new CurrentRowChangedEventArgs(current, column));
            }
            // Column changes are tracked separately, so one cell move can raise both events.
            if (col != OldColumnIndex)
            {
                OldColumnIndex = col;
                if (CurrentColumnChanged != null)
                    CurrentColumnChanged(this, new CurrentColumnChangedEventArgs(column));
            }
        }

        /// <summary>
        /// 数据加载器:执行取数,记下取得的表
        /// </summary>
        public class DataLoadHelper
        {
            private readonly Func<System.Data.DataTable> _fetch;

            public DataLoadHelper(Func<System.Data.DataTable> fetch)
            {
                _fetch = fetch;
            }

            /// <summary>最近一次取得的表</summary>
            public System.Data.DataTable Result { get; private set; }

            public System.Data.DataTable Load()
            {
                // Each call runs the fetch function again and replaces Result.
                Result = _fetch();
                return Result;
            }
        }

        /// <summary>
        /// Private setter: only this control reports whether it is loading.
        /// </summary>
        public bool IsBusy
        {
            get;
            private set;
        }

        /// <summary>
        /// Empty handler; attaching it to an event has no effect.
        /// </summary>
        private void DataGridView_PopupMenu(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once before the first DataListControl is created.
        /// </summary>
        static DataListControl()
        {
            ElberexCopyRight.Startup();
        }
    }
}
