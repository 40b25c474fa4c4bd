/*
 * Cleans a drop-down's data table in place before it is used, removing rows whose value is blank
 * or repeated and tracing a warning for each one.
 */
using System.Collections.Generic;
using System.Data;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 下拉列表数据加载时的检查:去掉值为空或重复的行,并写出警告
    /// </summary>
    internal static class WarningDataLoadFaileHelper<T> where T : DataTable
    {
        public static void Handle(T data, string nameField, string valueField, string tableName)
        {
            HashSet<string> seen = new HashSet<string>();
            // Walking backwards keeps the indexes of rows not yet visited valid after RemoveAt; it
            // also means the last of several duplicate rows is kept and the earlier ones are
            // removed.
            for (int i = data.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = data.Rows[i];
                string value = row[valueField] == System.DBNull.Value ? "" : row[valueField].ToString().Trim();
                if (value.Length == 0 || !seen.Add(value))
                {
                    WarningOnRunTime.Warning(string.Format("{0}的下拉列表中有空或重复的值\"{1}\"({2}),已忽略", tableName, value, row[nameField]));
                    data.Rows.RemoveAt(i);
                }
            }
        }
    }
}
