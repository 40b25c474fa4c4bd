/*
 * Reads and writes the appSettings of the current application domain's configuration file. The
 * constructor copies every setting into the _settings hashtable and derives GlobalConnectionString
 * and CommandTimeout from that copy. SetValue writes to the file and then updates the cached copy,
 * while GetConfigValue rereads the file on each call.
 */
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
		private static void InitializeStaticFields()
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
			foreach (KeyValueConfigurationElement setting in OpenConfig().AppSettings.Settings)
			{
				_settings[setting.Key] = setting.Value;
			}
			GlobalConnectionString = this[TEXT_GLOBAL_CONNECTION_STRING];
			int timeout;
			// A missing or non-integer CommandTimeout setting, such as "abc", falls back to 30
			// seconds.
			CommandTimeout = int.TryParse(this["CommandTimeout"], out timeout) ? timeout : 30;
		}

		/// <summary>
		/// 读取程序配置文件中的配置项,没有时为 null
		/// </summary>
		public static string GetConfigValue(string key)
		{
			KeyValueConfigurationElement setting = OpenConfig().AppSettings.Settings[key];
			return setting == null ? null : setting.Value;
		}

		/// <summary>
		/// 每次从文件读入本程序域的配置文件,这样写回的配置项随即可读
		/// </summary>
		static Configuration OpenConfig()
		{
			ExeConfigurationFileMap map = new ExeConfigurationFileMap();
			map.ExeConfigFilename = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
		}

		/// <summary>
		/// 设置配置项并写回程序配置文件(本程序域读取的配置文件)
		/// </summary>
		public void SetValue(string key, string value)
		{
			Configuration config = OpenConfig();
			if (config.AppSettings.Settings[key] == null)
			{
				config.AppSettings.Settings.Add(key, value);
			}
			else
			{
				config.AppSettings.Settings[key].Value = value;
			}
			// Modified mode writes only the properties that changed; the indexer assignment that
			// follows keeps this instance's cache equal to the file.
			config.Save(ConfigurationSaveMode.Modified);
			this[key] = value;
		}
	}
}
