using System;
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	/// <summary>
	/// SQL Server数据库访问类
	/// </summary>
	public class MSSqlHelper : IDatabaseAccess, IDisposable
	{
		DBVersionType _version;
		/// <summary>
		/// Timeout for commands run through this helper; the unit follows whatever the command
		/// object expects.
		/// </summary>
		int _commandTimeout;
		string _connectionString;

		/// <summary>
		/// 获取或设置数据库版本
		/// </summary>
		public DBVersionType Version
		{
			get { return _version; }
			set { _version = value; }
		}
		/// <summary>
		/// Read-only SQL fragments for this dialect, such as string concatenation and null
		/// handling.
		/// </summary>
		public string CHAR_OPERRATOR_ADD { get; }
		public string CHAR_OPERRATOR_IFNULL { get; }
		public string CHAR_OPERRATOR_SUBSTR { get; }
		public string CHAR_OPERRATOR_LENGTH { get; }
		public string CHAR_OPERRATOR_ISNULL { get; }
		public string CKRQ_OPERATOR { get; }
		/// <summary>
		/// 获取或设置命令超时时间
		/// </summary>
		public int CommandTimeout
		{
			get { return _commandTimeout; }
			set { _commandTimeout = value; }
		}
		/// <summary>
		/// 获取数据库类型
		/// </summary>
		public DatabaseType DBType { get; }
		/// <summary>
		/// 获取或设置连接字符串
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Has nothing to release; Dispose returns at once.
		/// </summary>
		public void Dispose()
		{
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
			/// <summary>
			/// Enum values are fixed; code that stores or compares them as integers relies on these
			/// exact numbers.
			/// </summary>
			SqlServer2000 = 0,
			SqlServer2005 = 1,
			SqlServer2008 = 2,
		}

		/// <summary>
		/// 数据类型编号
		/// </summary>
		public enum DataType
		{
			/// <summary>
			/// Members carry explicit numbers; keep them unchanged when adding entries.
			/// </summary>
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
