namespace Sky.Framework.Helper
{
    /// <summary>
    /// Access（.mdb）数据库访问类，经 OleDb 的 Jet 提供程序
    /// </summary>
    public class MdbHelper : OleDbAccessBase
    {
        const string CONNECTION_FORMAT = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}";

        /// <summary>
        /// isConnectionString 为 true 时 connectionString 是完整的连接字符串，否则是无密码的数据库文件路径
        /// </summary>
        public MdbHelper(string connectionString, bool isConnectionString)
        {
            // A bare path gets an empty database password.
            ConnectionString = isConnectionString ? connectionString : string.Format(CONNECTION_FORMAT, connectionString, "");
        }

        /// <summary>
        /// 打开指定路径、指定密码的数据库文件
        /// </summary>
        public MdbHelper(string path, string password)
        {
            ConnectionString = string.Format(CONNECTION_FORMAT, path, password);
        }

        public override string CHAR_OPERRATOR_ADD { get { return "&"; } }
        public override string CHAR_OPERRATOR_IFNULL { get { return "nz"; } }
        public override string CHAR_OPERRATOR_SUBSTR { get { return "mid"; } }
        public override string CHAR_OPERRATOR_LENGTH { get { return "len"; } }
        public override string CHAR_OPERRATOR_ISNULL { get { return "isnull"; } }
        /// <summary>
        /// Access delimits date literals with #.
        /// </summary>
        public override string CKRQ_OPERATOR { get { return "#"; } }
        public override DatabaseType DBType { get { return DatabaseType.Access; } }

        protected override string SqlDateText(string colname)
        {
            // In Access format, "mm" is month and "nn" is minutes. That gives the same positions
            // as "yyyy-MM-dd HH:mm:ss", which GetSubSqlDate relies on.
            return "format(" + colname + ",'yyyy-mm-dd hh:nn:ss')";
        }

        protected override string GetColumnType(IDataColumn col)
        {
            // counter is the Access auto-number type, used in place of the base "int
            // identity(1,1)".
            return col.Identity ? "counter" : base.GetColumnType(col);
        }
    }
}
