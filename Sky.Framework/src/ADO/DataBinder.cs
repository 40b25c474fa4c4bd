/*
 * Reads one column of a DataRow as a typed value, falling back to a default instead of failing
 * when the row, the column or the value is absent.
 */
using System;
using System.Data;

namespace Sky.Framework.ADO
{
    /// <summary>数据行取值</summary>
    public static class DataBinder
    {
        /// <summary>
        /// 取行中某列的值并转换为 T;行为 null、列不存在或值为 DBNull 时为 T 的缺省值(字符为空串)
        /// </summary>
        public static T Eval<T>(DataRow row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field) || !row.Table.Columns.Contains(field) || row[field] == DBNull.Value)
                return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
            // Convert.ChangeType throws when the value cannot become T; for example, text "abc"
            // read as int gives a FormatException.
            return (T)Convert.ChangeType(row[field], typeof(T));
        }
    }
}
