/*
 * A named table schema whose column list holds items of type T, which must implement IDataColumn.
 */
using System.Collections.Generic;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// 数据表接口
    /// </summary>
    public interface IDataTable<T> where T : IDataColumn
    {
        string TableName { get; set; }

        List<T> ColumnCollection { get; }

    }
}
