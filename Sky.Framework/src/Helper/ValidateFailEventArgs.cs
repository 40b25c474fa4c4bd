/*
 * Event data carrying a validation failure message, together with the matching handler delegate.
 * The message is fixed by the constructor because the Msg setter is private.
 */
using System;
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	/// <summary>
	/// 验证失败事件处理
	/// </summary>
	public delegate void ValidateFailEventHandler(object sender, ValidateFailEventArgs e);

	/// <summary>
	/// 验证失败事件参数
	/// </summary>
	public class ValidateFailEventArgs : EventArgs
	{
		string _msg;

		/// <summary>
		/// 获取验证失败信息
		/// </summary>
		public string Msg
		{
			get { return _msg; }
			private set { _msg = value; }
		}

		public ValidateFailEventArgs(string msg)
		{
			Msg = msg;
		}

		static ValidateFailEventArgs()
		{
			ElberexCopyRight.Startup();
		}
	}
}
