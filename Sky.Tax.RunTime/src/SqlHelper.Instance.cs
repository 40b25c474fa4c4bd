/*
 * Gives each SqlHelper the database it works on and forwards queries, transactions, parameters and
 * table checks to it. A connection name equal to DataAccessUtils.ConnectionName leaves _helper
 * null, so Helper reads the static _bizHelper on every call and follows later SetBizHelper calls;
 * any other name opens its own helper from that setting. ExecuteNonQuery runs a batch inside one
 * transaction.
 */
using System.Data.Common;
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Tax.Factory
{
    /// <summary>
    /// 数据库访问组件的实例:按连接名(程序配置中数据库路径的设置名)取得数据库;
    /// 业务库的连接名(DataAccessUtils.ConnectionName)总是用运行环境当前设入的业务库
    /// </summary>
    public partial class SqlHelper
    {
        //连接名不是业务库时打开的数据库;为 null 时用当前业务库
        private readonly IDatabaseAccess _helper;

        public SqlHelper()
            : this(DataAccessUtils.ConnectionName)
        {
        }

        public SqlHelper(string connectionName)
        {
            // This form always opens SQLite, whatever kind of database that setting points to.
            if (connectionName != DataAccessUtils.ConnectionName)
                _helper = new SqliteHelper(AppSettings.GetConfigValue(connectionName));
        }

        /// <summary>
        /// 按连接名与数据库类型取得数据库:业务库的连接名用当前业务库;
        /// 其余按类型打开其设置所指的库(Access 为 MdbHelper,SQL Server 为 MSSqlHelper,其余为 SQLite)
        /// </summary>
        public SqlHelper(string connectionName, DatabaseType provider)
        {
            // String == compares ordinally, so a name differing only in case is treated as a
            // different database.
            if (connectionName == DataAccessUtils.ConnectionName)
                return;
            string setting = AppSettings.GetConfigValue(connectionName);
            if (provider == DatabaseType.Access)
                _helper = new MdbHelper(setting, true);
            else if (provider == DatabaseType.MSSqlServer)
                _helper = new MSSqlHelper(setting);
            else
                _helper = new SqliteHelper(setting);
        }

        private IDatabaseAccess Helper
        {
            // Null when this instance uses the business name and no business helper has been set,
            // so every member below would then throw NullReferenceException.
            get { return _helper ?? _bizHelper; }
        }

        /// <summary>新的连接(未打开)</summary>
        public DbConnection CreateConnection()
        {
            return Helper.CreateConnection();
        }

        /// <summary>带 SelectCommand(连接已设)的数据适配器</summary>
        public DbDataAdapter CreateDataAdapter()
        {
            return Helper.CreateDataAdapter();
        }

        /// <summary>查询结果表,参数以 @名称 写在 SQL 中</summary>
        public System.Data.DataTable ExecuteDatatable(string commandText, params DbParameter[] paras)
        {
            return Helper.ExecuteDatatable(commandText, paras);
        }

        /// <summary>在一个事务中执行各语句(各带其参数),返回受影响的行数;出错时全部撤回</summary>
        public int ExecuteNonQuery(string[] commandTexts, params DbParameter[][] paras)
        {
            int count = 0;
            using (DbConnection conn = Helper.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    // paras must hold one array per statement, empty when there are none; counts
                    // add up, so statements hitting 3 and 2 rows return 5.
                    for (int i = 0; i < commandTexts.Length; i++)
                    {
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = trans;
                            cmd.CommandText = commandTexts[i];
                            foreach (DbParameter para in paras[i])
                            {
                                // Each parameter is copied into one created by this command, so
                                // the caller's parameter objects are never added to the command
                                // itself.
                                DbParameter p = cmd.CreateParameter();
                                p.ParameterName = para.ParameterName;
                                p.Value = para.Value;
                                cmd.Parameters.Add(p);
                            }
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    // Reached only if every statement succeeds; an exception leaves the
                    // transaction uncommitted, and disposing it rolls it back.
                    trans.Commit();
                }
            }
            return count;
        }

        /// <summary>SQL 的参数</summary>
        public DbParameter Parameter(string name, object value)
        {
            // The parameter is created with type name String, and its value is set afterwards.
            DbParameter parameter = (DbParameter)Helper.CreateParameter(name, "String", 0, null);
            parameter.Value = value;
            return parameter;
        }

        /// <summary>库中有无此表(视图不算)</summary>
        public bool TableExists(string tableName)
        {
            return Helper.TableExists(tableName);
        }
    }

    /// <summary>
    /// 数据访问的设置
    /// </summary>
    public static class DataAccessUtils
    {
        /// <summary>业务数据库的连接名:程序配置中业务库路径的设置名</summary>
        public static string ConnectionName
        {
            // Returns the setting name itself, not a connection string; the constructors compare
            // against it.
            get { return AppSettings.TEXT_GLOBAL_CONNECTION_STRING; }
        }
    }
}
