/*
 * SQL Server implementation of the database access base. It overrides the provider factory,
 * connection string, command timeout and database type. It also gives the SQL Server spellings of
 * string concatenation, null replacement, substring and length. It adds a query listing user
 * tables and a way to render date columns as text.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	/// <summary>
	/// SQL Server数据库访问类
	/// </summary>
	public class MSSqlHelper : DatabaseAccessBase, IDatabaseAccess, IDisposable
	{
		DBVersionType _version;
		/// <summary>
		/// CommandTimeout reads 30 until a caller sets another value.
		/// </summary>
		int _commandTimeout = 30;
		string _connectionString;

		public MSSqlHelper(string connectionString)
		{
			_connectionString = connectionString;
		}

		/// <summary>
		/// 获取或设置数据库版本
		/// </summary>
		public DBVersionType Version
		{
			get { return _version; }
			set { _version = value; }
		}
		public override string CHAR_OPERRATOR_ADD { get; } = "+";
		public override string CHAR_OPERRATOR_IFNULL { get; } = "isnull";
		public override string CHAR_OPERRATOR_SUBSTR { get; } = "substring";
		public override string CHAR_OPERRATOR_LENGTH { get; } = "len";
		public override string CHAR_OPERRATOR_ISNULL { get; } = "isnull";
		public override string CKRQ_OPERATOR { get; } = "'";
		/// <summary>
		/// 获取或设置命令超时时间
		/// </summary>
		public override int CommandTimeout
		{
			get { return _commandTimeout; }
			set { _commandTimeout = value; }
		}
		/// <summary>
		/// 获取数据库类型
		/// </summary>
		public override DatabaseType DBType { get; } = DatabaseType.MSSqlServer;
		/// <summary>
		/// 获取或设置连接字符串
		/// </summary>
		public override string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		protected override DbProviderFactory Factory
		{
			// Returns the shared SqlClientFactory instance, so connections and commands created
			// through the factory are SqlConnection and SqlCommand objects.
			get { return SqlClientFactory.Instance; }
		}

		/// <summary>
		/// 数据库中的用户表（表名在 name 列）
		/// </summary>
		public DataTable GetTables()
		{
			// sysobjects rows with xtype 'U' are user tables. The result has a single name column,
			// sorted alphabetically.
			return ExecuteDatatable("select name from sysobjects where xtype='U' order by name");
		}

		protected override string SqlDateText(string colname)
		{
			// Style 120 renders yyyy-mm-dd hh:mi:ss, and varchar(19) keeps exactly those 19
			// characters. For example, colname modtime becomes convert(varchar(19),modtime,120).
			// The column name is inserted as given.
			return "convert(varchar(19)," + colname + ",120)";
		}

		static MSSqlHelper()
		{
			ElberexCopyRight.Startup();
		}

		/// <summary>
		/// 数据库版本
		/// </summary>
		public enum DBVersionType
		{
			SqlServer2000 = 0,
			SqlServer2005 = 1,
			SqlServer2008 = 2,
		}

		/// <summary>
		/// 数据类型编号
		/// </summary>
		public enum DataType
		{
			Text = 35,
			Tinyint = 48,
			Int = 56,
			Real = 59,
			Money = 60,
			DateTime = 61,
			Float = 62,
			Bit = 104,
			Decimal = 106,
			Numeric = 108,
			Bigint = 127,
			Varchar = 167,
			Char = 175,
		}
	}
}
