using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// SQLite 数据库访问类
    /// </summary>
    public class SqliteHelper : DatabaseAccessBase
    {
        string _password;

        /// <summary>
        /// 打开指定路径的数据库文件（文件不存在时连接失败）
        /// </summary>
        public SqliteHelper(string path)
        {
            ConnectionString = string.Format("Data Source={0};FailIfMissing=True", path);
        }

        /// <summary>
        /// isConnectionString 为 true 时 connectionString 是完整的连接字符串，否则是数据库文件路径
        /// </summary>
        public SqliteHelper(string connectionString, bool isConnectionString)
        {
            ConnectionString = isConnectionString ? connectionString : string.Format("Data Source={0};FailIfMissing=True", connectionString);
        }

        public override string CHAR_OPERRATOR_ADD { get { return "||"; } }
        public override string CHAR_OPERRATOR_IFNULL { get { return "ifnull"; } }
        public override string CHAR_OPERRATOR_SUBSTR { get { return "substr"; } }
        public override string CHAR_OPERRATOR_LENGTH { get { return "length"; } }
        public override string CHAR_OPERRATOR_ISNULL { get { return "ifnull"; } }
        public override string CKRQ_OPERATOR { get { return "'"; } }
        public override DatabaseType DBType { get { return DatabaseType.Sqlite; } }

        protected override DbProviderFactory Factory
        {
            get { return SQLiteFactory.Instance; }
        }

        /// <summary>
        /// 设置数据库密码，打开连接时交给连接
        /// </summary>
        public void SetPassword(string pwd)
        {
            _password = pwd;
        }

        protected override DbConnection NewConnection()
        {
            SQLiteConnection conn = (SQLiteConnection)base.NewConnection();
            if (_password != null) conn.SetPassword(_password);
            return conn;
        }

        /// <summary>
        /// 数据库中的表（sqlite_master 中 type='table' 的行，表名在 tbl_name 列）
        /// </summary>
        public DataTable GetTables()
        {
            return ExecuteDatatable("select * from sqlite_master where type='table' order by tbl_name");
        }

        protected override string SqlDateText(string colname)
        {
            return "strftime('%Y-%m-%d %H:%M:%S'," + colname + ")";
        }

        protected override string GetColumnType(IDataColumn col)
        {
            return col.Identity ? "integer primary key autoincrement" : base.GetColumnType(col);
        }

        protected override string AlterColumnSql(string tableName, IDataColumn col)
        {
            throw new NotSupportedException("SQLite 不能修改列：" + tableName + "." + col.ColumnName);
        }
    }
}
