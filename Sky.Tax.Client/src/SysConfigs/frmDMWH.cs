/*
 * Code table maintenance. The left list shows categories from Category.GetAll by ID, and the grid
 * on the right shows the values of the selected category. The grid's five columns are named after
 * the CategoryValue properties in VALUE_COLUMNS, and each row's Tag holds its CategoryValue. Add
 * appends a new value with the next sort number. Save checks the current row (non-empty key,
 * unique within the category, integer sort number), copies the cells into the value and calls Save
 * on it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmDMWH : TaxForm
    {
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.Splitter Splitter;
        private Sky.Tax.UIControls.ListView listView_Category;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.GroupBox skyGroupBox_dm;
        private System.Windows.Forms.GroupBox skyGroupBox_mx;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Panel PanelButton;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private Sky.Tax.UIControls.DataGridView dataGridView_CategoryValue;

        private SqlHelper SqlHelper;

        /// <summary>
        /// Category tables keyed by name, holding the code table categories listed on the left.
        /// </summary>
        private Hashtable tableList;

        /// <summary>
        /// Rebuilt from the selected ID on every selection, so its values are read again each time.
        /// </summary>
        private Category CurrentCategory;

        /// <summary>
        /// The value behind the current grid row; it is null after a category change until a row is
        /// entered.
        /// </summary>
        private CategoryValue CurrentCategoryValue;

        /// <summary>
        /// Index of the row last entered (the current row), whose cells 保存修改 reads back.
        /// </summary>
        private int currentRowIndex;

        /// <summary>
        /// Handler attached to the closing event; it does nothing here.
        /// </summary>
        private void frmDMWH_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }
        

        /// <summary>
        /// 表格各列:类别值的属性名与标题
        /// </summary>
        static readonly string[,] VALUE_COLUMNS = { { "ItemKey", "项目名称" }, { "DisplayName", "显示名称" }, { "ItemValue", "项目值" }, { "IndexId", "排序号" }, { "Remark", "注释" } };

        static frmDMWH()
        {
            ElberexCopyRight.Startup();
        }

        public frmDMWH()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid columns are created from VALUE_COLUMNS, so their names match both the properties
        /// AddRow reads and the cell names btnModify_Click reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox_dm = new GroupBox();
            this.listView_Category = new Sky.Tax.UIControls.ListView();
            this.columnName = new ColumnHeader();
            this.Splitter = new Sky.Tax.UIControls.Splitter();
            this.skyPanel1 = new Panel();
            this.skyGroupBox_mx = new GroupBox();
            this.dataGridView_CategoryValue = new Sky.Tax.UIControls.DataGridView();
            this.PanelButton = new Panel();
            this.btnAdd = new Button();
            this.btnModify = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CategoryValue)).BeginInit();
            this.skyGroupBox_dm.SuspendLayout();
            this.skyPanel1.SuspendLayout();
            this.skyGroupBox_mx.SuspendLayout();
            this.PanelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_Category
            // 
            this.columnName.Text = "分类";
            this.columnName.Width = 180;
            this.listView_Category.Columns.Add(this.columnName);
            this.listView_Category.Dock = DockStyle.Fill;
            this.listView_Category.FullRowSelect = true;
            this.listView_Category.HideSelection = false;
            this.listView_Category.MultiSelect = false;
            this.listView_Category.Name = "listView_Category";
            this.listView_Category.View = View.Details;
            this.listView_Category.AfterSelectedIndexChanged += new EventHandler(this.listView_Category_AfterSelectedIndexChanged);
            // 
            // skyGroupBox_dm
            // 
            this.skyGroupBox_dm.Controls.Add(this.listView_Category);
            this.skyGroupBox_dm.Dock = DockStyle.Left;
            this.skyGroupBox_dm.Name = "skyGroupBox_dm";
            this.skyGroupBox_dm.Size = new System.Drawing.Size(200, 460);
            this.skyGroupBox_dm.Text = "代码分类";
            // 
            // Splitter
            // 
            this.Splitter.ControlToHide = this.skyGroupBox_dm;
            this.Splitter.Name = "Splitter";
            // 
            // dataGridView_CategoryValue
            // 
            this.dataGridView_CategoryValue.AllowUserToAddRows = false;
            this.dataGridView_CategoryValue.AllowUserToDeleteRows = false;
            this.dataGridView_CategoryValue.Dock = DockStyle.Fill;
            this.dataGridView_CategoryValue.Name = "dataGridView_CategoryValue";
            this.dataGridView_CategoryValue.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < VALUE_COLUMNS.GetLength(0); i++)
            {
                this.dataGridView_CategoryValue.Columns.Add(VALUE_COLUMNS[i, 0], VALUE_COLUMNS[i, 1]);
            }
            this.dataGridView_CategoryValue.Columns["Remark"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridView_CategoryValue.RowEnter += new DataGridViewCellEventHandler(this.dataGridView_CategoryValue_RowEnter);
            // 
            // skyGroupBox_mx
            // 
            this.skyGroupBox_mx.Controls.Add(this.dataGridView_CategoryValue);
            this.skyGroupBox_mx.Dock = DockStyle.Fill;
            this.skyGroupBox_mx.Name = "skyGroupBox_mx";
            this.skyGroupBox_mx.Text = "代码明细";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(94, 6);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 26);
            this.btnModify.Text = "保存修改";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // PanelButton
            // 
            this.PanelButton.Controls.Add(this.btnAdd);
            this.PanelButton.Controls.Add(this.btnModify);
            this.PanelButton.Dock = DockStyle.Bottom;
            this.PanelButton.Name = "PanelButton";
            this.PanelButton.Size = new System.Drawing.Size(500, 38);
            // 
            // skyPanel1
            // 
            this.skyPanel1.Controls.Add(this.skyGroupBox_mx);
            this.skyPanel1.Controls.Add(this.PanelButton);
            this.skyPanel1.Dock = DockStyle.Fill;
            this.skyPanel1.Name = "skyPanel1";
            // 
            // frmDMWH
            // 
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.skyPanel1);
            this.Controls.Add(this.Splitter);
            this.Controls.Add(this.skyGroupBox_dm);
            this.Name = "frmDMWH";
            this.Text = "代码维护";
            this.Load += new EventHandler(this.frmDMWH_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmDMWH_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CategoryValue)).EndInit();
            this.skyGroupBox_dm.ResumeLayout(false);
            this.skyGroupBox_mx.ResumeLayout(false);
            this.PanelButton.ResumeLayout(false);
            this.skyPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 列出系统库中的代码分类
        /// </summary>
        private void frmDMWH_Load(object sender, EventArgs e)
        {
            tableList = new Hashtable();
            foreach (Category category in Category.GetAll())
            {
                tableList[category.ID] = category;
                // The item text is the category ID, which the selection handler uses to rebuild
                // the Category.
                listView_Category.Items.Add(category.ID);
            }
            if (listView_Category.Items.Count > 0)
            {
                listView_Category.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 选中分类的各项类别值列于表格
        /// </summary>
        private void listView_Category_AfterSelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes can pass through an empty selection, which is ignored.
            if (listView_Category.SelectedItems.Count == 0) return;
            CurrentCategory = new Category(listView_Category.SelectedItems[0].Text);
            CurrentCategoryValue = null;
            dataGridView_CategoryValue.Rows.Clear();
            foreach (CategoryValue value in CurrentCategory.Values)
            {
                AddRow(value);
            }
        }

        /// <summary>
        /// Each cell is read by reflection from the property named in VALUE_COLUMNS, so a column
        /// and its property must be renamed together.
        /// </summary>
        void AddRow(CategoryValue value)
        {
            object[] cells = new object[VALUE_COLUMNS.GetLength(0)];
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = typeof(CategoryValue).GetProperty(VALUE_COLUMNS[i, 0]).GetValue(value, null);
            }
            // Rows.Add returns the new row's index, and the Tag then links the row to its value.
            dataGridView_CategoryValue.Rows[dataGridView_CategoryValue.Rows.Add(cells)].Tag = value;
        }

        private void dataGridView_CategoryValue_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Kept for btnModify_Click, which reads the cells of this row.
            currentRowIndex = e.RowIndex;
            CurrentCategoryValue = (CategoryValue)dataGridView_CategoryValue.Rows[e.RowIndex].Tag;
        }

        /// <summary>
        /// 在选中的分类中加一行新的类别值(排序号接在最后),待填写后保存
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (CurrentCategory == null) return;
            CategoryValue value = new CategoryValue(null);
            value.CategoryId = CurrentCategory.ID;
            // Example: existing sort numbers 1, 3 and 2 give 4, provided the new value starts at
            // or below 3.
            foreach (CategoryValue item in CurrentCategory.Values)
            {
                value.IndexId = Math.Max(value.IndexId, item.IndexId);
            }
            value.IndexId++;
            // Added to the category before it is saved, so the duplicate check skips it as the
            // current value.
            CurrentCategory.Values.Add(value);
            AddRow(value);
            // Moving the current cell to the new row raises RowEnter, which updates
            // currentRowIndex.
            dataGridView_CategoryValue.CurrentCell = dataGridView_CategoryValue.Rows[dataGridView_CategoryValue.Rows.Count - 1].Cells[0];
            CurrentCategoryValue = value;
        }

        /// <summary>
        /// 保存当前行:项目名称不能为空,在分类中不能重复
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (CurrentCategoryValue == null) return;
            // Commits a pending cell edit so the values read below are the latest ones.
            dataGridView_CategoryValue.EndEdit();
            DataGridViewRow row = dataGridView_CategoryValue.Rows[currentRowIndex];
            string itemKey = Convert.ToString(row.Cells["ItemKey"].Value).Trim();
            int indexId;
            if (itemKey.Length == 0)
            {
                ShowMessage("项目名称不能为空。");
                return;
            }
            foreach (CategoryValue item in CurrentCategory.Values)
            {
                // Keys are compared without regard to case, so ab and AB count as duplicates.
                if (item != CurrentCategoryValue && string.Equals(item.ItemKey, itemKey, StringComparison.OrdinalIgnoreCase))
                {
                    ShowMessage("项目名称“" + itemKey + "”在本分类中已存在。");
                    return;
                }
            }
            // The sort number is checked last, so nothing changes on the value until every check
            // passes.
            if (!int.TryParse(Convert.ToString(row.Cells["IndexId"].Value), out indexId))
            {
                ShowMessage("排序号应为整数。");
                return;
            }
            CurrentCategoryValue.ItemKey = itemKey;
            CurrentCategoryValue.DisplayName = Convert.ToString(row.Cells["DisplayName"].Value);
            CurrentCategoryValue.ItemValue = Convert.ToString(row.Cells["ItemValue"].Value);
            CurrentCategoryValue.IndexId = indexId;
            CurrentCategoryValue.Remark = Convert.ToString(row.Cells["Remark"].Value);
            CurrentCategoryValue.Save();
            ShowMessage("已保存“" + itemKey + "”。");
        }
    }
}
