/*
 * Holds application configuration. Three static text values are exposed through settable static
 * properties. Instance settings are read through get-only properties, and a string-keyed indexer
 * works over a Hashtable. The static constructor makes a shared startup call and then runs
 * InitializeStaticFields, before any static or instance member is used.
 */
using System.Collections;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 应用程序配置类
	/// </summary>
	public partial class AppSettings
	{
		/// <summary>
		/// These three are static, so every instance and every static caller shares the values set
		/// through the TEXT_ properties.
		/// </summary>
		static string _text_GlobalConnectionString;
		static string _text_CatchGlobalConnectionString;
		static string _text_DataBackUpPath;
		Hashtable _settings;
		string _remotingObjectURL;
		string _serviceHost;

		public static string TEXT_GLOBAL_CONNECTION_STRING
		{
			get { return _text_GlobalConnectionString; }
			set { _text_GlobalConnectionString = value; }
		}
		public static string TEXT_CATCH_GLOBAL_CONNECTION_STRING
		{
			get { return _text_CatchGlobalConnectionString; }
			set { _text_CatchGlobalConnectionString = value; }
		}
		public static string TEXT_DATABACKUPPATH
		{
			get { return _text_DataBackUpPath; }
			set { _text_DataBackUpPath = value; }
		}
		/// <summary>
		/// 获取远程对象地址
		/// </summary>
		public string RemotingObjectURL
		{
			get { return _remotingObjectURL; }
		}
		/// <summary>
		/// 获取界面风格
		/// </summary>
		public int StyleTheme { get; }
		/// <summary>
		/// 获取升级包目录
		/// </summary>
		public string UpdatePackageDirectory { get; }
		/// <summary>
		/// 获取全局连接字符串
		/// </summary>
		public string GlobalConnectionString { get; }
		/// <summary>
		/// 获取数据备份路径
		/// </summary>
		public string DataBackUpPath { get; }
		/// <summary>
		/// 获取配置文件路径
		/// </summary>
		public static string ConfigFilePath { get; }
		/// <summary>
		/// 获取或设置命令超时时间
		/// </summary>
		public int CommandTimeout { get; set; }
		/// <summary>
		/// 获取服务主机
		/// </summary>
		public string ServiceHost
		{
			get { return _serviceHost; }
		}
		/// <summary>
		/// 获取配置文件是否存在
		/// </summary>
		public bool Exists { get; }

		/// <summary>
		/// Reads return null when the key is absent or the stored value is not a string, because of
		/// the as cast. Writes add a new entry or replace the old one. _settings must hold a
		/// Hashtable before either accessor is used; otherwise both throw NullReferenceException.
		/// </summary>
		public string this[string key]
		{
			get { return _settings[key] as string; }
			set { _settings[key] = value; }
		}

		/// <summary>
		/// Runs once, before the first use of the type. InitializeStaticFields runs after the
		/// startup call, so any static values it sets are not yet in place while that call runs.
		/// </summary>
		static AppSettings()
		{
			ElberexCopyRight.Startup();
			InitializeStaticFields();
		}
	}
}
