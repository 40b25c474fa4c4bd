using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// 经 OleDb 访问的数据库(MdbHelper、DBFHelper)共用的部份:提供程序与表的列表
    /// </summary>
    public abstract class OleDbAccessBase : DatabaseAccessBase
    {
        protected override DbProviderFactory Factory
        {
            get { return OleDbFactory.Instance; }
        }

        /// <summary>
        /// 数据源中的表(表名在 TABLE_NAME 列)
        /// </summary>
        public DataTable GetTables()
        {
            using (OleDbConnection conn = (OleDbConnection)NewConnection())
            {
                conn.Open();
                return conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            }
        }
    }
}
