/*
 * Fills a combo box from a SQL query the first time its window handle is created, and exposes the
 * full result row of the current selection as Object. The raw query result is kept in _rows, and
 * list items are added in the same order, so a selected index points straight back to its source
 * row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;

namespace Sky.Tax.UIControls
{
    public class ComboBoxBiz : ComboBox
    {
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";
        private SqlHelper _sqlHelper = new SqlHelper();
        private string _selectCommand;
        private DataRow _dr;
        private DataTable _rows;

        static ComboBoxBiz()
        {
            ElberexCopyRight.Startup();
        }

        #region 属性定义

        /// <summary>
        /// 要执行的查询SQL语句
        /// </summary>
        public string SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        /// <summary>
        /// The selected data row. Only this control assigns it.
        /// </summary>
        public DataRow Object
        {

            get { return this._dr; }
            private set { this._dr = value; }
        }

        #endregion

        /// <summary>
        /// 初次显示时执行查询:第一列为结果值,第二列(有时)为显示名
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // No query runs in the designer or when no command is set, so _rows stays null and
            // Object stays null.
            if (string.IsNullOrEmpty(_selectCommand) || Sky.Tax.UITools.DesignHelper.IsDesignMode(this))
                return;
            _rows = _sqlHelper.ExecuteDatatable(_selectCommand);
            DataTable items = new DataTable();
            items.Columns.Add("PC_Name_FIELD");
            items.Columns.Add("PC_Value_FIELD");
            foreach (DataRow row in _rows.Rows)
                items.Rows.Add(Convert.ToString(row[_rows.Columns.Count > 1 ? 1 : 0]), Convert.ToString(row[0]));
            DataSource = items;
        }

        /// <summary>
        /// 所选项的数据行;不选时为 null
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The index is checked against _rows because items and rows share their order; with no
            // selection or no query yet, Object is null. It is set before the base call, so code
            // run from there already sees the new row.
            Object = _rows != null && SelectedIndex >= 0 && SelectedIndex < _rows.Rows.Count ? _rows.Rows[SelectedIndex] : null;
            base.OnSelectedIndexChanged(e);
        }
    }
}
