using System.Collections;
using System.Configuration;

namespace Sky.Framework
{
	/// <summary>
	/// 应用程序配置类:读写程序配置文件(App.config)的 appSettings
	/// </summary>
	public partial class AppSettings
	{
		/// <summary>
		/// 配置项名称的静态初始值
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private static void old_acctor_mc()
		{
			_text_GlobalConnectionString = "GlobalConnectionString";
			_text_CatchGlobalConnectionString = "CatchGlobalConnectionString";
			_text_DataBackUpPath = "DataBackUpPath";
		}

		/// <summary>
		/// 读入程序配置文件的全部 appSettings
		/// </summary>
		public AppSettings()
		{
			_settings = new Hashtable();
			foreach (string key in ConfigurationManager.AppSettings.AllKeys)
			{
				_settings[key] = ConfigurationManager.AppSettings[key];
			}
			GlobalConnectionString = this[TEXT_GLOBAL_CONNECTION_STRING];
			DataBackUpPath = this[TEXT_DATABACKUPPATH];
			int timeout;
			CommandTimeout = int.TryParse(this["CommandTimeout"], out timeout) ? timeout : 30;
		}

		/// <summary>
		/// 读取程序配置文件中的配置项,没有时为 null
		/// </summary>
		public static string GetConfigValue(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}

		/// <summary>
		/// 设置配置项并写回程序配置文件
		/// </summary>
		public void SetValue(string key, string value)
		{
			Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (config.AppSettings.Settings[key] == null)
			{
				config.AppSettings.Settings.Add(key, value);
			}
			else
			{
				config.AppSettings.Settings[key].Value = value;
			}
			config.Save(ConfigurationSaveMode.Modified);
			ConfigurationManager.RefreshSection("appSettings");
			this[key] = value;
		}
	}
}
