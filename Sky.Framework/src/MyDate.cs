/*
 * Date helper exposing a zero-date constant and Now, which formats LastTime as text.
 */
#pragma warning disable 1591
namespace Sky.Framework
{
   /// <summary>
	/// 时间处理类
	/// </summary>
    public sealed partial class MyDate
    {
		public const string ZERO_DATE="1900-01-01 00:00:00";
		public static string Now
		{
			get
			{
				// HH is the 24-hour clock, so a time of 2:05:09 in the afternoon renders as
				// 14:05:09.
				return LastTime.ToString("yyyy-MM-dd HH:mm:ss");
			}
		}
		
		
		static MyDate()
		{
			ElberexCopyRight.Startup();
			
		}
		#region
		
    #endregion
    }
}
