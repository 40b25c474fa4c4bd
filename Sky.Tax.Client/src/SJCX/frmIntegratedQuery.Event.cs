/*
 * Event handlers of the integrated query form. Load builds the queryable tables from the table
 * descriptions, each with a base condition drawn from its delstatus and hgqydm columns. The table
 * list shows those tables followed by saved queries. Choosing an entry resets the filter grid
 * (three rows) and the sort grid for its table. For a saved query it then fills both grids back
 * from the stored QueryTableItem. BuildQuery turns the grid rows into Where text with @p
 * parameters, SortFields and a QueryTableItem. Display runs that query together with the base
 * condition, and Save stores the item, serialized and base64-encoded, in sjcx_query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCX
{
    partial class frmIntegratedQuery
    {
        /// <summary>
        /// Builds a fresh filter grid; callers clear the old rows first.
        /// </summary>
        private void InitializeFilterTable()
        {
            DataGridViewRow dr;

            // Starts the filter grid with exactly three rows, each with a default logic of "and".
            for (int i = 0; i < 3; i++)
            {
                dr = new DataGridViewRow();
                dgFilter.Rows.Add(dr);

                // The logic of the first row that holds a condition is never used, because
                // BuildQuery applies a row's logic only to join it to an earlier condition.
                dgFilter.Rows[i].Cells[ColumnFilterLogic.Index].Value = "and";

                // Only the first row can be edited at start; the others are greyed out and
                // read-only.
                if (i >= 1)
                {
                    dgFilter.Rows[i].ReadOnly = true;
                    dgFilter.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }

            }
        }

        /// <summary>保存的查询:名称、说明、所查的表与序列化的 QueryTableItem</summary>
        private const string SQL_SAVE_QUERY = "insert or replace into sjcx_query (name, remark, tablename, content) values (@name, @remark, @tablename, @content)";
        /// <summary>
        /// Looks up one saved query by name.
        /// </summary>
        private const string SQL_LOAD_QUERY = "select content from sjcx_query where name = @name";
        /// <summary>
        /// Lists all saved queries with their table names, for the table list.
        /// </summary>
        private const string SQL_QUERY_LIST = "select name, remark, tablename from sjcx_query order by name";

        //过滤条件中值的参数;条件取自表说明中的列名与固定的比较符,值只作参数
        private List<DbParameter> _whereParameters = new List<DbParameter>();
        //重新填表列表时不按选择项换表
        private bool _loadingList;

        /// <summary>
        /// 可查询的表:表说明中业务库里有的表;未删除的行,当前企业的(表中有这些列时)
        /// </summary>
        private void frmIntegratedQuery_Load(object sender, EventArgs e)
        {
            // Rebuilt on every Load from the cached table descriptions.
            _tableList = new List<TableItem>();
            foreach (TablesRemark table in TablesRemark.TableCache)
            {
                // Described tables that are not in the database are skipped.
                if (!SqlHelper.TableExists(table.Name))
                    continue;
                List<string> baseWhere = new List<string>();
                // A table with both columns gets delstatus = 0 and hgqydm = @hgqydm. A table with
                // neither gets an empty condition, which Display replaces with 1 = 1.
                if (table.Cols["delstatus"] != null)
                    baseWhere.Add("delstatus = 0");
                if (table.Cols["hgqydm"] != null)
                    baseWhere.Add("hgqydm = @hgqydm");
                _tableList.Add(new TableItem(table.Name, table.Alias, string.Join(" and ", baseWhere.ToArray())));
            }
            // Both flags are read only here, so callers must set them before the form loads.
            cmbTableName.Enabled = AllowChooseTable;
            gpbSort.Enabled = AllowSort;
            LoadTableList();
            // LoadTableList leaves the selection at -1 on the first call; setting it to 0 here,
            // with _loadingList false again, makes the change handler call SetTable.
            if (cmbTableName.Items.Count > 0)
                cmbTableName.SelectedIndex = 0;
        }

        /// <summary>
        /// 表列表:各表,再是保存的查询(其 query 列为查询名);保持当前的选择
        /// </summary>
        private void LoadTableList()
        {
            DataTable list = new DataTable();
            list.Columns.Add(STR_DISPLAY_NAME);
            list.Columns.Add(STR_VALUE_NAME);
            // Empty for tables; for saved queries it holds the query name that LoadQuery needs.
            list.Columns.Add("query");
            foreach (TableItem table in _tableList)
                list.Rows.Add(table.Alias, table.Name, null);
            foreach (DataRow query in SqlHelper.ExecuteDatatable(SQL_QUERY_LIST).Rows)
            {
                // A saved query whose table is not queryable is not listed.
                if (_tableList.Exists(t => t.Name == Convert.ToString(query["tablename"])))
                    list.Rows.Add("查询：" + query["name"] + "（" + query["remark"] + "）", query["tablename"], query["name"]);
            }
            // The tables come first in the list, so a table's position is the same after a reload,
            // such as the one after Save.
            int index = cmbTableName.SelectedIndex;
            // Swapping DataSource changes the selection, and this flag stops those changes from
            // resetting the grids.
            _loadingList = true;
            try
            {
                cmbTableName.DisplayMember = STR_DISPLAY_NAME;
                cmbTableName.ValueMember = STR_VALUE_NAME;
                cmbTableName.DataSource = list;
                // Math.Min keeps the old position inside the new list; -1 stays -1.
                cmbTableName.SelectedIndex = Math.Min(index, list.Rows.Count - 1);
            }
            finally
            {
                _loadingList = false;
            }
        }

        private void cmbTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView item = cmbTableName.SelectedItem as DataRowView;
            if (_loadingList || item == null)
                return;
            // The value column holds the table name for both kinds of entry, so a saved query
            // first switches to its table.
            SetTable(_tableList.Find(t => t.Name == Convert.ToString(item[STR_VALUE_NAME])));
            // Runs after SetTable, so the saved rows are written into freshly reset grids.
            if (item["query"] != DBNull.Value)
                LoadQuery(Convert.ToString(item["query"]));
        }

        /// <summary>
        /// 换表:字段下拉为表各列的标题,过滤与排序条件清空,结果清空
        /// </summary>
        private void SetTable(TableItem table)
        {
            CurrentTable = table;
            dgFilter.Rows.Clear();
            dgSort.Rows.Clear();
            ColumnFilterFieldName.Items.Clear();
            ColumnSortFieldName.Items.Clear();
            // Both field lists hold aliases; FindColumn later maps an alias back to the first
            // column that has it.
            foreach (ColsRemark col in TablesRemark.GetTableRemark(table.Name).Cols)
            {
                ColumnFilterFieldName.Items.Add(col.Alias);
                ColumnSortFieldName.Items.Add(col.Alias);
            }
            ResetQuery();
        }

        /// <summary>字段下拉中标题所指的列;没有时为 null</summary>
        private static ColsRemark FindColumn(ColsRemarkCollection cols, object alias)
        {
            // A cell value that is not a string becomes null and matches only a column whose alias
            // is null.
            return cols.Find(c => c.Alias == alias as string);
        }

        private void ResetQuery()
        {
            dgFilter.Rows.Clear();
            InitializeFilterTable();
            dgSort.Rows.Clear();
            dgResult.DataSource = null;
            // Query goes back to false, so a caller only sees true after a query has actually been
            // run.
            Where = null;
            SortFields = null;
            Query = false;
        }

        /// <summary>
        /// 选了字段的条件行之后的一行才可输入
        /// </summary>
        private void RefreshFilterRows()
        {
            // A row opens only when the row above has a field and is open itself. Example: row 0
            // with a field opens row 1; row 1 without a field keeps row 2 locked.
            for (int i = 1; i < dgFilter.Rows.Count; i++)
            {
                bool open = dgFilter.Rows[i - 1].Cells[ColumnFilterFieldName.Index].Value != null && !dgFilter.Rows[i - 1].ReadOnly;
                dgFilter.Rows[i].ReadOnly = !open;
                dgFilter.Rows[i].DefaultCellStyle.BackColor = open ? Color.Empty : Color.WhiteSmoke;
            }
        }

        private void dgFilter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only changes in the field column can lock or unlock rows.
            if (e.RowIndex >= 0 && e.ColumnIndex == ColumnFilterFieldName.Index)
                RefreshFilterRows();
        }

        /// <summary>
        /// 删除一行条件:其后的行上移,末尾补一个空行
        /// </summary>
        private void dgFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Locked rows ignore the delete button.
            if (e.RowIndex < 0 || e.ColumnIndex != ColumnFilterDelete.Index || dgFilter.Rows[e.RowIndex].ReadOnly)
                return;
            dgFilter.Rows.RemoveAt(e.RowIndex);
            // A blank row with the default and logic is added after each removal, so the grid
            // keeps the same number of rows.
            int i = dgFilter.Rows.Add();
            dgFilter.Rows[i].Cells[ColumnFilterLogic.Index].Value = "and";
            RefreshFilterRows();
        }

        private void dgSort_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The sort grid lets users add rows, and its placeholder new row cannot be removed.
            if (e.RowIndex >= 0 && e.ColumnIndex == ColumnSortDelete.Index && !dgSort.Rows[e.RowIndex].IsNewRow)
                dgSort.Rows.RemoveAt(e.RowIndex);
        }

        /// <summary>下拉选择后立即提交,后一行即可输入</summary>
        private void dg_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Combo choices are committed at once, so CellValueChanged fires and the next filter
            // row unlocks before the cell loses focus.
            if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewComboBoxCell)
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dg_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Stops the grid's default error dialog, for example when a loaded value is not among
            // a combo's items.
            e.ThrowException = false;
        }

        /// <summary>
        /// 由过滤与排序的各行建立查询项、Where(值为参数)与 SortFields;
        /// 条件行没有字段、没有条件或值不合字段的类型时提示并返回 null
        /// </summary>
        private QueryTableItem BuildQuery()
        {
            if (CurrentTable == null)
            {
                ShowMessage("请选择数据表");
                return null;
            }
            ColsRemarkCollection cols = TablesRemark.GetTableRemark(CurrentTable.Name).Cols;
            QueryTableItem item = new QueryTableItem();
            item.Name = CurrentTable.Name;
            item.Alias = CurrentTable.Alias;
            item.WhereItemCollection = new List<WhereItem>();
            item.SortItemCollection = new List<SortItem>();
            List<DbParameter> parameters = new List<DbParameter>();
            string where = "";
            // Example: rows (A, >, 100, and) and (B, like, x, or) give A > @p0 or B like @p1, with
            // @p0 set to the converted 100 and @p1 set to %x%.
            foreach (DataGridViewRow row in dgFilter.Rows)
            {
                string field = row.Cells[ColumnFilterFieldName.Index].Value as string;
                string condition = row.Cells[ColumnFilterCondition.Index].Value as string;
                string value = Convert.ToString(row.Cells[ColumnFilterValue.Index].Value).Trim();
                // Fully empty rows are skipped, so the unused locked rows never block a query.
                if (string.IsNullOrEmpty(field) && string.IsNullOrEmpty(condition) && value.Length == 0)
                    continue;
                string rowText = "第" + (row.Index + 1) + "行条件";
                if (string.IsNullOrEmpty(field))
                {
                    ShowMessage(rowText + "没有选择字段");
                    return null;
                }
                if (string.IsNullOrEmpty(condition))
                {
                    ShowMessage(rowText + "没有选择条件");
                    return null;
                }
                ColsRemark col = FindColumn(cols, field);
                object parameter;
                string error;
                // The value is converted to the column's type, and the type's error text completes
                // the message.
                if (!col.DataType.TryConvert(value, out parameter, out error))
                {
                    ShowMessage(rowText + "的值" + error);
                    return null;
                }
                string name = "@p" + parameters.Count;
                string text;
                // A value that converts to DBNull is allowed only with = or <>, which become is
                // null and is not null without a parameter.
                if (parameter == DBNull.Value)
                {
                    if (condition != "=" && condition != "<>")
                    {
                        ShowMessage(rowText + "的值不能为空");
                        return null;
                    }
                    text = col.Name + (condition == "=" ? " is null" : " is not null");
                }
                else
                {
                    text = col.Name + " " + condition + " " + name;
                    // like wraps the raw text in %; the other operators pass the converted value.
                    parameters.Add(SqlHelper.Parameter(name, condition == "like" ? "%" + value + "%" : parameter));
                }
                string logic = Convert.ToString(row.Cells[ColumnFilterLogic.Index].Value);
                where += where.Length == 0 ? text : " " + logic + " " + text;
                WhereItem whereItem = new WhereItem();
                whereItem.FieldName = col.Name;
                whereItem.FieldAlias = col.Alias;
                whereItem.FilterOperator = condition;
                whereItem.FilterValue = value;
                whereItem.Logic = logic;
                // Index counts only rows that contributed, so saved indexes have no gaps even when
                // a blank row lay between them.
                whereItem.Index = item.WhereItemCollection.Count;
                item.WhereItemCollection.Add(whereItem);
            }
            List<string> sorts = new List<string>();
            foreach (DataGridViewRow row in dgSort.Rows)
            {
                string field = row.Cells[ColumnSortFieldName.Index].Value as string;
                if (row.IsNewRow || string.IsNullOrEmpty(field))
                    continue;
                SortItem sortItem = new SortItem();
                sortItem.FieldName = FindColumn(cols, field).Name;
                sortItem.FieldAlias = field;
                // An empty sort direction is stored and used as asc.
                sortItem.Sort = row.Cells[ColumnSortCondition.Index].Value as string ?? "asc";
                sortItem.Index = item.SortItemCollection.Count;
                item.SortItemCollection.Add(sortItem);
                sorts.Add(sortItem.FieldName + " " + sortItem.Sort);
            }
            // These are assigned only on success; a failed build leaves the previous Where,
            // SortFields and parameters in place.
            Where = where;
            SortFields = string.Join(", ", sorts.ToArray());
            _whereParameters = parameters;
            return item;
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            if (BuildQuery() != null)
                ShowMessage("查询条件正确");
        }

        /// <summary>
        /// 按基本条件、过滤条件与排序查询当前表,结果显示在下方表格中
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            if (BuildQuery() == null)
                return;
            Query = true;
            // The base condition comes first, and the user's conditions are added in parentheses
            // so an or inside them cannot escape it.
            string where = string.IsNullOrEmpty(CurrentTable.BaseWhere) ? "1 = 1" : CurrentTable.BaseWhere;
            if (Where.Length > 0)
                where += " and (" + Where + ")";
            // With no sort rows, DefaultSort is used; when that is empty too, the query has no
            // order by.
            string sort = SortFields.Length > 0 ? SortFields : CurrentTable.DefaultSort;
            string sql = "select * from " + CurrentTable.Name + " where " + where + (string.IsNullOrEmpty(sort) ? "" : " order by " + sort);
            // A copy is made so adding @hgqydm does not change the stored parameter list. It is
            // added even when the base condition has no hgqydm.
            List<DbParameter> parameters = new List<DbParameter>(_whereParameters);
            parameters.Add(SqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM));
            DataTable result = SqlHelper.ExecuteDatatable(sql, parameters.ToArray());
            dgResult.DataSource = result;
            foreach (ColsRemark col in TablesRemark.GetTableRemark(CurrentTable.Name).Cols)
            {
                // Grid columns are named after the database columns, so each known one gets its
                // alias as the header.
                if (dgResult.Columns.Contains(col.Name))
                    dgResult.Columns[col.Name].HeaderText = col.Alias;
            }
            ShowMessage("共查询到 " + result.Rows.Count + " 条记录");
        }

        /// <summary>
        /// 以名称与说明保存当前的查询(同名的替换),保存后列在表列表中
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only a query that builds without errors can be saved.
            QueryTableItem item = BuildQuery();
            if (item == null)
                return;
            using (frmSaveQuery dialog = new frmSaveQuery())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                string content;
                using (MemoryStream stream = new MemoryStream())
                {
                    // The item is serialized and then base64-encoded, so it can be stored as text.
                    new BinaryFormatter().Serialize(stream, item);
                    content = Convert.ToBase64String(stream.ToArray());
                }
                // The insert-or-replace statement overwrites a saved query with the same name.
                SqlHelper.ExecuteNonQuery(new string[] { SQL_SAVE_QUERY }, new DbParameter[] {
                    SqlHelper.Parameter("@name", dialog.QueryName), SqlHelper.Parameter("@remark", dialog.Remark),
                    SqlHelper.Parameter("@tablename", item.Name), SqlHelper.Parameter("@content", content) });
                LoadTableList();
                ShowMessage("查询“" + dialog.QueryName + "”已保存");
            }
        }

        /// <summary>
        /// 读出保存的查询,按其表的定义填回过滤与排序的各行(列标题不保存)
        /// </summary>
        private void LoadQuery(string name)
        {
            // The name comes from the list, so the row is expected to exist; Rows[0] throws if it
            // was removed meanwhile.
            DataTable saved = SqlHelper.ExecuteDatatable(SQL_LOAD_QUERY, SqlHelper.Parameter("@name", name));
            QueryTableItem item;
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String((string)saved.Rows[0]["content"])))
            {
                item = (QueryTableItem)new BinaryFormatter().Deserialize(stream);
            }
            // The alias comes from the table that was just selected, not from the stored item.
            item.Alias = CurrentTable.Alias;
            ColsRemarkCollection cols = TablesRemark.GetTableRemark(item.Name).Cols;
            // Rows are written in saved order, so each filter item goes back to row Index.
            item.WhereItemCollection.Sort((a, b) => a.Index.CompareTo(b.Index));
            item.SortItemCollection.Sort((a, b) => a.Index.CompareTo(b.Index));
            foreach (WhereItem whereItem in item.WhereItemCollection)
            {
                // Aliases are looked up again by column name from the current description, so
                // renamed aliases still match the field list.
                whereItem.FieldAlias = cols[whereItem.FieldName].Alias;
                // Items beyond the current rows get a new row; RefreshFilterRows below then sets
                // which rows are locked.
                if (whereItem.Index >= dgFilter.Rows.Count)
                    dgFilter.Rows.Add();
                DataGridViewRow row = dgFilter.Rows[whereItem.Index];
                row.Cells[ColumnFilterFieldName.Index].Value = whereItem.FieldAlias;
                row.Cells[ColumnFilterCondition.Index].Value = whereItem.FilterOperator;
                row.Cells[ColumnFilterLogic.Index].Value = whereItem.Logic;
                row.Cells[ColumnFilterValue.Index].Value = whereItem.FilterValue;
            }
            foreach (SortItem sortItem in item.SortItemCollection)
            {
                sortItem.FieldAlias = cols[sortItem.FieldName].Alias;
                dgSort.Rows.Add(sortItem.FieldAlias, sortItem.Sort);
            }
            // Needed because rows were written directly, which would otherwise leave rows after
            // filled ones locked.
            RefreshFilterRows();
            ShowMessage("已读出查询“" + name + "”");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetQuery();
        }
    }
}
