using System.Data.Common;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// Oracle 数据库访问类（OracleClient 数据提供者）
    /// </summary>
    public class OracleHelper : DatabaseAccessBase
    {
        public OracleHelper(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string CHAR_OPERRATOR_ADD { get { return "||"; } }
        public override string CHAR_OPERRATOR_IFNULL { get { return "nvl"; } }
        public override string CHAR_OPERRATOR_SUBSTR { get { return "substr"; } }
        public override string CHAR_OPERRATOR_LENGTH { get { return "length"; } }
        public override string CHAR_OPERRATOR_ISNULL { get { return "nvl"; } }
        public override string CKRQ_OPERATOR { get { return "'"; } }
        public override DatabaseType DBType { get { return DatabaseType.OracleOCI; } }

        protected override DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory("System.Data.OracleClient"); }
        }

        protected override string SqlDateText(string colname)
        {
            return "to_char(" + colname + ",'yyyy-mm-dd hh24:mi:ss')";
        }
    }
}
