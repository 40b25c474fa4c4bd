/*
 * Abstract application environment that is also a Hashtable, so one object holds shared settings,
 * session data, paths and UI helpers. The constructor fixes the program file, its folder, the temp
 * folder and the license file path. It creates AppSettings, UserSetting and a Log that writes
 * under the program's Log folder. Subclasses assign the static Global, which forms reach through
 * RunningBase.Global, and set permissions through SetSysPerms. The interface methods read machine
 * details, route errors to the log and a message box, show the waiting window, and load web
 * addresses from Info.txt.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Sky.Framework.UI;
using System.Data.SQLite;
using Sky.Framework.Helper;
using System.Collections;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 应用程序运行环境基类
	/// </summary>
    public abstract class RunningBase:Hashtable,IRunningBase
    {
		
		/// <summary>
		/// {0} receives the message passed to ApplictationRestart; the line that follows tells the
		/// user the system is restarting.
		/// </summary>
		private const string STR_APPLICATION_RESET_WAIT = "{0}\r\n系统重启，请稍候...";

		
		object _lockObject;
      
		
		/// <summary>
		/// Static, so it is shared by every RunningBase in the process. InitializeStaticFields sets
		/// it to null, and only subclasses can assign it through the protected setter.
		/// </summary>
		private static IRunningBase _global;
		
		
		SoftConfigCollection _softConfigs;
        AppSettings _appSettings;
        UserSetting _userSetting;
		SysPermCollection _sysPerms;
        
		
		
		Log _log;
		
		
		
		int _loopCount;
		bool _isResetting=false;

		
		string _message;
        
		
		string _text;
		
		DateTime _lastTime;
        
		
		bool _isRunning;
		
		/// <summary>
		/// 获取或设置全局运行环境
		/// </summary>
		public static IRunningBase Global { 
			get
			{
				return RunningBase._global;
			}
			protected set
			{
				RunningBase._global = value;
			}
	    }
        
        public SoftConfigCollection SoftConfigs { get; set; }
        public AppSettings AppSettings { get {return _appSettings;} }
        public UserSetting UserSetting { get { return _userSetting; } }
        /// <summary>
		/// 获取或设置当前登录用户的权限列表
		/// </summary>
		public SysPermCollection SysPerms {
			get
			{
				return _sysPerms;
			}
			protected set
			{
				_sysPerms = value;
			}
		}
		/// <summary>
		/// 获取日志文件
		/// </summary>
		public Log Log 
		{
			get
			{
				return _log;
			}
		}

		Sky.Framework.UI.IMainForm _mainForm;
		/// <summary>
		/// 获取或设置系统主窗体实例
		/// </summary>
		public virtual Sky.Framework.UI.IMainForm MainForm
		{
			get
			{
				return _mainForm;
			}
			set
			{
				_mainForm = value;
			}
		}
		/// <summary>
		/// 获取或设置应用程序进程号
		/// </summary>
		public int ProcessID
		{
			get;set;
		}
		public bool Restart { get; set; }
		/// <summary>
		/// 获取当前登录用户名
		/// </summary>
		public string UserID { get; protected set; }
		/// <summary>
		/// 获取当前登录用户中文名
		/// </summary>
		public string UserNameCHS { get; protected set; }
		/// <summary>
		/// 获取或设置当前用户登录时间
		/// </summary>
		public DateTime LoginTime
		{
			get;set;
		}
		/// <summary>
		/// 获取当前循环是否启动
		/// </summary>
		public bool IsRunning
		{
			get
			{
				return _isRunning;
			}
		}
		
		string _dbFullName;
		/// <summary>
		/// 获取或设置数据库文件完整路径
		/// </summary>
		public string PATH_DB_FULL_NAME 
		{
			get;protected set;
		}
		
        string _executableFile;
        /// <summary>
        /// 获取应用程序执行文件的完整路径
        /// </summary>
		public string PATH_EXECUTABLE_FILE 
		{
			get
			{
				return _executableFile;
			}
		}
		
        string _executableFolder;
        /// <summary>
        /// 获取应用程序执行文件的执行目录的完整路径
        /// </summary>
		public string PATH_EXECUTABLE_FOLDER 
		{
			get
			{
				return _executableFolder;
			}
		}
		
        string _tempPath;
        /// <summary>
        /// 获取临时文件夹的完整路径
        /// </summary>
		public string PATH_TEMP_SYS 
		{
			get
			{
				return _tempPath;
			}
		}

		string _licenseFile;
		/// <summary>
		/// 获取许可证文件路径
		/// </summary>
		public string PATH_LICENSE_FILE
		{
			get
			{
				return _licenseFile;
			}
		}
		/// <summary>
		/// 获取帮助文件路径
		/// </summary>
		public string PATH_HELP_FILE
		{
			get;
		}
		
		int _sleepSpan;
		/// <summary>
		/// 获取大循环休眠时间
		/// </summary>
		public int SleepSpan 
		{
			get
			{
				return _sleepSpan;
			}
		}
		
		Image _waitingImage;
		/// <summary>
		/// 获取或设置等候窗体图像
		/// </summary>
		public Image WaitingImage 
		{
			get
			{
				return _waitingImage;
			}
			set
			{
				_waitingImage = value;
			}
		}
		
		Icon _icon;
		/// <summary>
		/// 获取或设置系统图标
		/// </summary>
		public Icon Icon { 
			get
			{
				return _icon;
			}
			set
			{
				_icon = value;
			}
		}
		
		bool _useTheme;
		/// <summary>
		/// 获取或设置是否启用窗体渐变
		/// </summary>
		public bool UseTheme { 
			get
			{
				return _useTheme;
			}
			set
			{
				_useTheme = value;
			}
		}
		
		Color _formBackColor;
		/// <summary>
		/// 获取或设置窗体背景颜色
		/// </summary>
		public Color FormBackColor { 
			get
			{
				return _formBackColor;
			}
			set
			{
				_formBackColor = value;
			}
		}
		
        private static void InitializeStaticFields()
        {
            RunningBase._global = null;
        }
        
		
		static RunningBase()
		{
			ElberexCopyRight.Startup();
			InitializeStaticFields();
			
		}

        /// <summary>
        /// 获取新闻网址
        /// </summary>
        public string UrlNews { get; private set; }

        /// <summary>
        /// 获取在线帮助网址
        /// </summary>
        public string UrlHelpOnLine { get; private set; }

        /// <summary>
        /// 获取在线注册网址
        /// </summary>
        public string UrlRegistOnLine { get; private set; }
        
        
		
		object _user;
        /// <summary>
        /// Hides the Hashtable indexer with a string-keyed one. Reading a missing key returns null,
        /// writing adds or replaces an entry, and a null key throws ArgumentNullException.
        /// </summary>
        public object this[string key]
		{
			get
			{
				return base[key];
			}
			set
			{
				base[key] = value;
			}
		}
        
		public string TaxPWD
		{
			get;
		}
		public string TaxPWD2
		{
			get;
		}
		public string TaxPWD3
		{
			get;
		}
		public object User
		{
			get
			{
				return _user;
			}
		}
		
		
  
		
		/// <summary>
		/// 创建运行环境:程序路径、配置、日志与用户设置
		/// </summary>
		protected RunningBase()
		{
			_lockObject = new object();
			_executableFile = Application.ExecutablePath;
			// BaseDirectory normally ends in a separator. Trimming it keeps PATH_EXECUTABLE_FOLDER
			// free of a trailing separator, and Path.Combine then adds exactly one.
			_executableFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar);
			_tempPath = System.IO.Path.GetTempPath();
			// License.lic and the Log folder are placed next to the executable, not in the current
			// directory.
			_licenseFile = System.IO.Path.Combine(_executableFolder, "License.lic");
			_appSettings = new AppSettings();
			_userSetting = new UserSetting();
			_log = new Log();
			// The log exists as soon as construction ends, so HandleException works without
			// further setup.
			_log.LogFileDirectory = System.IO.Path.Combine(_executableFolder, "Log");
		}

		#region 接口方法

		public void ApplicationExit()
		{
			Application.Exit();
		}

		public void ApplictationRestart(string msg)
		{
			// The message box is modal, so the restart waits until the user closes it.
			MessageBox.Show(string.Format(STR_APPLICATION_RESET_WAIT, msg), Application.ProductName);
			// Set before Application.Restart, which shuts this instance down and starts a new one,
			// so the flag already reads true while shutdown runs.
			Restart = true;
			Application.Restart();
		}

		/// <summary>
		/// 硬盘型号与序列号(WMI Win32_DiskDrive),多块以分号分隔
		/// </summary>
		public string GetComputerDiskDrives()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select Model, SerialNumber from Win32_DiskDrive"))
			{
				foreach (System.Management.ManagementBaseObject disk in searcher.Get())
				{
					// Each disk appends its model, a space, its serial number and a semicolon, so
					// the result ends with a semicolon. No disks gives an empty string. A null
					// property appends nothing.
					sb.Append(disk["Model"]).Append(' ').Append(disk["SerialNumber"]).Append(';');
				}
			}
			return sb.ToString();
		}

		public System.Net.IPAddress[] GetComputerIPAddress()
		{
			// Returns every address resolved for the local host name, IPv4 and IPv6 alike.
			return System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
		}

		/// <summary>
		/// 逻辑磁盘:盘符与卷标
		/// </summary>
		public System.Collections.Specialized.StringDictionary GetComputerLogicalDiskName()
		{
			System.Collections.Specialized.StringDictionary disks = new System.Collections.Specialized.StringDictionary();
			foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
			{
				// Drives that are not ready, such as an empty optical drive, get an empty label,
				// since reading VolumeLabel on them would throw. Keys are drive roots;
				// StringDictionary stores keys in lower case.
				disks[drive.Name] = drive.IsReady ? drive.VolumeLabel : "";
			}
			return disks;
		}

		/// <summary>
		/// 第一块已启用网卡的物理地址
		/// </summary>
		public string GetComputerMACAddress()
		{
			foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
			{
				// The first interface in enumeration order that is up and not loopback wins, so
				// the result can change as adapters come and go. The address is hex digits without
				// separators, and none found gives an empty string.
				if (nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback
					&& nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
				{
					return nic.GetPhysicalAddress().ToString();
				}
			}
			return "";
		}

		public string GetComputerName()
		{
			return Environment.MachineName;
		}

		/// <summary>
		/// 物理内存大小(MB,WMI Win32_ComputerSystem)
		/// </summary>
		public int GetComputerPhysicalMemory()
		{
			using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select TotalPhysicalMemory from Win32_ComputerSystem"))
			{
				foreach (System.Management.ManagementBaseObject computer in searcher.Get())
				{
					// TotalPhysicalMemory is in bytes, and dividing by 1048576 gives megabytes;
					// for example, 8589934592 bytes gives 8192. Only the first result is used, and
					// no result gives 0.
					return (int)(Convert.ToInt64(computer["TotalPhysicalMemory"]) / (1024 * 1024));
				}
			}
			return 0;
		}

		/// <summary>
		/// 相对路径按程序目录取完整路径
		/// </summary>
		public string GetFullPath(string path)
		{
			// Rooted paths pass through unchanged, while a relative one such as Info.txt is placed
			// inside the program folder.
			return System.IO.Path.IsPathRooted(path) ? path : System.IO.Path.Combine(PATH_EXECUTABLE_FOLDER, path);
		}

		/// <summary>
		/// 记入日志;hiden 为 false 时提示用户
		/// </summary>
		public void HandleException(string operationCode, string msg, bool hiden)
		{
			// Writes to the log before the message box, so the entry exists even if the user never
			// closes the box. Every other overload forwards here. They use an empty operation code
			// when none is given and ex.Message for exceptions, so a null exception throws
			// NullReferenceException.
			Log.WriteLog(operationCode, msg);
			if (!hiden)
			{
				MyMessageBox.ShowInformation(msg);
			}
		}

		public void HandleException(string operationCode, Exception ex, bool hiden)
		{
			HandleException(operationCode, ex.Message, hiden);
		}

		public void HandleException(string operationCode, string msg)
		{
			HandleException(operationCode, msg, false);
		}

		public void HandleException(string msg)
		{
			HandleException("", msg, false);
		}

		public void HandleException(Exception ex)
		{
			HandleException("", ex.Message, false);
		}

		public void HandleException(Exception ex, bool hiden)
		{
			HandleException("", ex.Message, hiden);
		}

		public void HandleException(string operationCode, Exception ex)
		{
			HandleException(operationCode, ex.Message, false);
		}

		/// <summary>
		/// 读取升级程序取回的网址(程序目录下 Info.txt,每行"名称 网址")
		/// </summary>
		public void ReadWebServiceInfo()
		{
			// If Info.txt is missing, the three address properties keep their current values.
			string infoFile = GetFullPath("Info.txt");
			if (!System.IO.File.Exists(infoFile))
			{
				return;
			}
			foreach (string line in System.IO.File.ReadAllLines(infoFile))
			{
				// Splits only at the first space, so the address keeps any later spaces until Trim
				// removes the outer ones. Lines without a space are skipped, and unknown names are
				// ignored. A later line with the same name overwrites an earlier one.
				string[] parts = line.Split(new char[] { ' ' }, 2);
				if (parts.Length < 2) continue;
				switch (parts[0])
				{
					case "URI_START_NEWS": UrlNews = parts[1].Trim(); break;
					case "URI_HELP_ONLINE": UrlHelpOnLine = parts[1].Trim(); break;
					case "URI_REGIST_ONLINE": UrlRegistOnLine = parts[1].Trim(); break;
				}
			}
		}

		public void SetSysPerms(SysPermCollection sysPerms)
		{
			SysPerms = sysPerms;
		}

		public void ShowForm(Form form)
		{
			// MainForm must be set first; otherwise both ShowForm overloads throw
			// NullReferenceException.
			MainForm.ShowForm(form);
		}

		public void ShowForm(ISysPerm perm)
		{
			MainForm.ShowForm(perm);
		}

		/// <summary>
		/// 显示等候窗口,span 毫秒后关闭;span 为 0 时界面一空闲即关闭
		/// </summary>
		public void ShowWaiting(string message, int span)
		{
			// Each call opens a new non-modal window; Show returns at once, and the window's own
			// timer closes it. Refresh paints it straight away so the message appears even while
			// the calling thread stays busy.
			FrmWait wait = new FrmWait();
			wait.WaitingText = message;
			wait.TimeSpan = span;
			wait.WaitingImage = WaitingImage;
			wait.Show();
			wait.Refresh();
		}

		public void ShowWaiting(string message)
		{
			// With span 0, the window closes on its first timer tick, about 300 ms after it loads.
			ShowWaiting(message, 0);
		}

		public void StartProcess(string fileName, string arguments)
		{
			// Exceptions from Process.Start, such as a missing file, are not caught here.
			System.Diagnostics.Process.Start(fileName, arguments);
		}

		#endregion

#region
	/// <summary>
	/// Groups the image, time span and message that describe one waiting window.
	/// </summary>
	struct WaitInfo
	{
		public Image BackgroundImage;
		public int Span;
		public string Message;
	}
	
#endregion

        

    }
    
   
}
