/*
 * Holds the upgrade statements read from an XML upgrade file, with a stable sort by each
 * statement's version in either direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Sky.Framework;

namespace Sky.UpdateService.DataBase
{
    /// <summary>
    /// 升级语句集合，即 SKYDB_UPGRADE*.xml 文件的内容（XmlSerializer 格式：DBSqlCollection/DBSql）。
    /// </summary>
    [Serializable]
    [XmlRoot("DBSqlCollection")]
    public class DBSqlCollection : List<DBSql>
    {
        /// <summary>
        /// 按版本号排序（asc 为 true 时升序），同一版本的语句保持原有先后次序。
        /// </summary>
        public void Sort(bool asc)
        {
            // DBVersion is compared only through its < and > operators, so the comparer builds a
            // three-way result from them; LINQ's OrderBy and OrderByDescending are stable sorts.
            IComparer<DBVersion> comparer = Comparer<DBVersion>.Create((x, y) => x < y ? -1 : (x > y ? 1 : 0));
            List<DBSql> sorted = asc
                ? this.OrderBy(s => new DBVersion(s.DBVersion), comparer).ToList()
                : this.OrderByDescending(s => new DBVersion(s.DBVersion), comparer).ToList();
            // Sorting into a new list and refilling this one keeps the same collection object for
            // anyone who holds it.
            Clear();
            AddRange(sorted);
        }
    }
}
