/*
 * Carries a table name and the DataTable about to be imported to before-import handlers. Handlers
 * get the same DataTable instance the caller passed, so edits to its rows or columns are seen by
 * the caller.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Sky.DataMove.Component
{
    /// <summary>
    /// 导入数据前事件
    /// </summary>
    public delegate void BeforeImportHandler(object sender, BeforeImportArgs e);
    /// <summary>
    /// 导入数据前事件参数
    /// </summary>
    public class BeforeImportArgs : EventArgs
    {
        private string _tableName = "";
        private DataTable _sourceData = null;

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        /// <summary>
        /// 要导入的列信息
        /// </summary>
        public DataTable SourceData
        {
            get { return _sourceData; }
            set { _sourceData = value; }
        }

        /// <summary>
        /// 导入数据前事件参数
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="dt">数据表</param>
        public BeforeImportArgs(string tableName, ref DataTable dt)
        {
            _tableName = tableName;
            // Only the reference is kept: assigning a new table to SourceData later does not
            // change the caller's variable despite the ref parameter.
            _sourceData = dt;
        }
    }
}
