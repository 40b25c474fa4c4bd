/*
 * Holds the single shared access component for the system database and builds parameters for its
 * SQL. SetDbHelper must run before any code reads DbHelper or calls Parameter. TablesRemark
 * compares its cache source against this same reference, so setting a different component makes
 * its cache reload.
 */
using System.Data.Common;
using Sky.Framework.Helper;

namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 系统数据库(SysPerm.db:用户、菜单权限、软件设置、表与列说明、图标)的访问组件,
    /// 启动画面连上系统库后设入
    /// </summary>
    public static class SysDBHelper
    {
        static IDatabaseAccess _dbHelper;

        /// <summary>
        /// 系统数据库的访问组件,尚未设置时为 null
        /// </summary>
        public static IDatabaseAccess DbHelper
        {
            get { return _dbHelper; }
        }

        /// <summary>
        /// 设置系统数据库的访问组件
        /// </summary>
        public static void SetDbHelper(IDatabaseAccess dbHelper)
        {
            _dbHelper = dbHelper;
        }

        /// <summary>
        /// 系统库 SQL 的参数
        /// </summary>
        public static DbParameter Parameter(string name, object value)
        {
            // Every parameter is created as a string type with size 0. The given value is then
            // stored in Value as passed.
            DbParameter parameter = (DbParameter)_dbHelper.CreateParameter(name, "String", 0, null);
            parameter.Value = value;
            return parameter;
        }
    }
}
