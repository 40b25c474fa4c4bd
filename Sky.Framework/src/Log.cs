/*
 * Logging class holding an operator ID and a log file directory. The static constructor makes a
 * shared startup call and then runs InitializeStaticFields.
 */
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 日志类
	/// </summary>
	public partial class Log
	{
		/// <summary>
		/// Format string: {0} takes the operation and {1} the failure reason.
		/// </summary>
		const string TEXT_EXCEPTION_LOG = "执行{0}失败，失败原因：{1}";
		static Log log;
		string _opuserID;
		string _logFileDirectory;

		/// <summary>
		/// 获取或设置操作员ID
		/// </summary>
		public string OpuserID
		{
			get { return _opuserID; }
			set { _opuserID = value; }
		}
		/// <summary>
		/// 获取或设置日志文件目录
		/// </summary>
		public string LogFileDirectory
		{
			get { return _logFileDirectory; }
			set { _logFileDirectory = value; }
		}

		static Log()
		{
			ElberexCopyRight.Startup();
			InitializeStaticFields();
		}
	}
}
