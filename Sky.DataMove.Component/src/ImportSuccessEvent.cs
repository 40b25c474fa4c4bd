/*
 * Carries the table name and row count to import-completed handlers. Both are set in the
 * constructor but stay settable, so a handler may change them before later handlers read the same
 * args object.
 */
using System;

namespace Sky.DataMove.Component
{
    /// <summary>
    /// 导入数据完成事件
    /// </summary>
    public delegate void ImportSuccessHandler(object sender, ImportSuccessEventArgs e);

    /// <summary>
    /// 导入数据完成事件参数
    /// </summary>
    public class ImportSuccessEventArgs : EventArgs
    {
        private string _tableName = "";
        private int _rowsCount = 0;

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        /// <summary>
        /// 总数据量
        /// </summary>
        public int RowsCount
        {
            get { return _rowsCount; }
            set { _rowsCount = value; }
        }

        /// <summary>
        /// 导入完成事件参数
        /// </summary>
        /// <param name="tableName">表名字</param>
        /// <param name="rowCount">数据量</param>
        public ImportSuccessEventArgs(string tableName, int rowCount)
        {
            _tableName = tableName;
            // RowsCount is taken as given; nothing here checks it against a table or rejects
            // negative values.
            _rowsCount = rowCount;
        }
    }
}
