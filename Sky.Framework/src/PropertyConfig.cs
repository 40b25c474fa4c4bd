namespace Sky.Framework
{
	/// <summary>
	/// 程序配置的读写
	/// </summary>
	public class PropertyConfig
	{
		/// <summary>
		/// 替换程序配置文件 appSettings 中的配置项(没有时加入),并写回文件
		/// </summary>
		public static void ReplaceAppSettingValue(string key, string value)
		{
			RunningBase.Global.AppSettings.SetValue(key, value);
		}
	}
}
