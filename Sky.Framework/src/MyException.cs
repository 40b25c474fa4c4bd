/*
 * Exception type that carries an ExceptionType alongside the message. It holds four message
 * templates, each with {0} for the operation and {1} for the error text. The static Log reference
 * is set to null by InitializeStaticFields, and nothing here assigns it afterwards, so derived
 * classes reading Log get null.
 */
using System;
using System.Windows.Forms;
using Sky.Framework.Helper;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 自定义异常类
	/// </summary>
	public class MyException : Exception
	{
		
		const string TEXT_ERROR = "{0}失败，由此给您带来的不便我们表示抱歉！\r\n出现以下错误：{1}";
		
		const string TEXT_DATABASE = "对数据库操作{0}失败。\r\n出现以下错误：{1}";
		
		const string TEXT_BIZ = "{0}失败，出现以下错误：\r\n{1}";
		
		const string TEXT_OPERATION = "{0}失败：\r\n{1}";
		string _opuserID;
		protected string OpuserID { get; set; }
		
		string _operation;
		
		/// <summary>
		/// 获取执行失败操作
		/// </summary>
		protected string Operation
		{
			get
			{
				return _operation;
			}
			
		}
		
		ExceptionType _type;
		/// <summary>
		/// 获取或设置异常类型
		/// </summary>
		public ExceptionType Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}
		static Log log;
		protected static Log Log
		{
			get
			{
				return log;
			}
		}

		/// <summary>
		/// 以错误信息创建异常
		/// </summary>
		public MyException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// 以错误信息和异常类型创建异常
		/// </summary>
		public MyException(string message, ExceptionType type)
			: base(message)
		{
			// The one-argument constructor leaves Type at default(ExceptionType).
			_type = type;
		}
		
		private static void InitializeStaticFields()
		{
			 MyException.log = null;
		}
		
  
		static MyException()
		{
			ElberexCopyRight.Startup();
			InitializeStaticFields();
			
		}
	}
		
}
