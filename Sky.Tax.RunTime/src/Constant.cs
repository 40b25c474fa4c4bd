/*
 * Names the business database for data access: its connection setting name and its provider, fixed
 * to SQLite.
 */
using Sky.Framework;

namespace Sky.Tax.Factory
{
    /// <summary>
    /// 数据访问的常量:业务库的连接名与数据库类型,new SqlHelper(Constant.Conn, Constant.Provider) 即当前业务库
    /// </summary>
    public static class Constant
    {
        /// <summary>业务库的连接名(DataAccessUtils.ConnectionName)</summary>
        public static string Conn
        {
            // SqlHelper compares connection names against this value to choose the current
            // business helper.
            get { return DataAccessUtils.ConnectionName; }
        }

        /// <summary>业务库的数据库类型:本程序的业务库是 SQLite 文件</summary>
        public static DatabaseType Provider
        {
            get { return DatabaseType.Sqlite; }
        }
    }
}
