using System;
using System.IO;

namespace Sky.Framework
{
	/// <summary>
	/// 日志类:把失败的操作按日写入日志目录
	/// </summary>
	public partial class Log
	{
		private static void InitializeStaticFields()
		{
			Log.log = null;
		}

		/// <summary>
		/// 记录执行失败的操作,写入日志目录下当天的 yyyy-MM-dd.log
		/// </summary>
		public void WriteLog(string operation, string reason)
		{
			Directory.CreateDirectory(LogFileDirectory);
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + OpuserID + " "
				+ string.Format(TEXT_EXCEPTION_LOG, operation, reason) + Environment.NewLine;
			File.AppendAllText(Path.Combine(LogFileDirectory, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line);
		}
	}
}
