/*
 * Holds one upgrade statement with its engine, the version it belongs to, a key and a remark.
 * Check decides whether the statement falls inside an upgrade's version range.
 */
using System;
using Sky.UpdateService.Util;
using Sky.UpdateService;
using Sky.Framework;

namespace Sky.UpdateService.DataBase
{
    [Serializable]
    public class DBSql
    {
        DatabaseType _dbType = DatabaseType.Sqlite;
        public DatabaseType DbType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        string _dbVersion = "";
        public string DBVersion
        {
            get { return _dbVersion; }
            set { _dbVersion = value; }
        }

        string _kb_ID = "";
        public string KB_ID
        {
            get { return _kb_ID; }
            set { _kb_ID = value; }
        }

        string sql = string.Empty;
        public string Sql
        {
            get { return sql; }
            set { sql = value; }
        }

        string _remark = "";

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public DBSql()
        { }

        public DBSql(DatabaseType dbtype, string sql)
        {
            DbType = dbtype;
            Sql = sql;
        }

        /// <summary>
        /// 检测是否要执行
        /// </summary>
        /// <param name="tv">目标数据库版本</param>
        /// <param name="cv">当前数据库版本</param>
        /// <returns></returns>
        public bool Check(DBVersion tv,DBVersion cv)
        {
            // The stored version string is parsed on each call, and comparisons use DBVersion's
            // own equality and ordering.
            DBVersion currentDBVersion = new DBVersion(DBVersion);
            if (currentDBVersion.Equals(tv))
            {
                return true;
            }

            // Together with the equality test above, this selects versions in the range (cv, tv]:
            // equal to the target or strictly between current and target. A script at exactly cv
            // is not selected.
            if (cv < currentDBVersion && currentDBVersion < tv)
            {
                return true;
            }
            return false;
        }
    }
}
