#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 当前登录用户的设置:登录后选定的申报年月与企业
	/// </summary>
	public class UserSetting
	{
		/// <summary>
		/// 获取或设置当前申报年月(yyyyMM)
		/// </summary>
		public string SBNY { get; set; }

		/// <summary>
		/// 获取或设置当前企业的海关企业代码
		/// </summary>
		public string HGQYDM { get; set; }
	}
}
