/*
 * Keeps an in-memory list of table descriptions read from the system database, each with its
 * column descriptions. TableCache loads tablesremark and colsremark on first use. It reloads them
 * only when SysDBHelper.DbHelper is a different object from the one used last time. GetTableRemark
 * searches that list by name. Load joins the two result sets: each tablesremark row becomes an
 * entry, and each colsremark row is attached to the entry whose name matches its TableName.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 表说明:系统库 tablesremark 表中一个业务表的定义(表名、标题)及其列说明(colsremark)
    /// </summary>
    public class TablesRemark
    {
        /// <summary>
        /// Filled lazily by TableCache; stays null until the first read.
        /// </summary>
        private static List<TablesRemark> _tableCache;
        //表说明读自的系统库访问组件;系统库换了就重读
        private static object _cacheSource;

        /// <summary>表名(小写)</summary>
        public string Name { get; private set; }

        /// <summary>标题</summary>
        public string Alias { get; private set; }

        /// <summary>列说明,按显示顺序</summary>
        public ColsRemarkCollection Cols { get; private set; }

        /// <summary>
        /// 系统库中全部表的说明,首次读取时(或系统库换了之后)从系统库加载
        /// </summary>
        public static List<TablesRemark> TableCache
        {
            get
            {
                // This is a reference comparison, so a new component passed to
                // SysDBHelper.SetDbHelper forces the next read to reload both tables.
                if (_tableCache == null || _cacheSource != SysDBHelper.DbHelper)
                {
                    // colsremark is ordered by tablename and then sortindex, so Load appends each
                    // table's columns in display order.
                    _tableCache = Load(SysDBHelper.DbHelper.ExecuteDatatable("select * from tablesremark"),
                                       SysDBHelper.DbHelper.ExecuteDatatable("select * from colsremark order by tablename, sortindex"));
                    _cacheSource = SysDBHelper.DbHelper;
                }
                return _tableCache;
            }
        }

        /// <summary>
        /// 按表名(不分大小写)取表说明;系统库中没有时为 null
        /// </summary>
        public static TablesRemark GetTableRemark(string tableName)
        {
            // Linear search that returns the first match, so if tablesremark holds duplicate
            // names, the earlier row wins.
            return TableCache.Find(t => string.Equals(t.Name, tableName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 由 tablesremark 与 colsremark 的行建立表说明;列说明建为 ColAttribute
        /// </summary>
        internal static List<TablesRemark> Load(DataTable tables, DataTable cols)
        {
            List<TablesRemark> list = new List<TablesRemark>();
            foreach (DataRow row in tables.Rows)
            {
                TablesRemark t = new TablesRemark();
                // Names are trimmed and lower-cased; for example, ' BD_ABC ' becomes 'bd_abc'.
                // Column rows are matched against this form.
                t.Name = Convert.ToString(row["name"]).Trim().ToLowerInvariant();
                // When the alias is DBNull, the table name serves as the title.
                t.Alias = row["alias"] == DBNull.Value ? t.Name : Convert.ToString(row["alias"]);
                t.Cols = new ColsRemarkCollection();
                list.Add(t);
            }
            foreach (DataRow row in cols.Rows)
            {
                // Column descriptions are created as ColAttribute, so items of Cols can be cast to
                // that type.
                ColsRemark c = new Sky.Tax.RunTime.ColAttribute();
                c.Fill(row);
                // Exact, case-sensitive comparison with the lower-cased Name. A column row whose
                // TableName matches no table is skipped.
                TablesRemark t = list.Find(x => x.Name == c.TableName);
                if (t != null)
                    t.Cols.Add(c);
            }
            return list;
        }

        /// <summary>
        /// Returns the title, so any list that displays the object shows Alias.
        /// </summary>
        public override string ToString()
        {
            return Alias;
        }
    }
}
