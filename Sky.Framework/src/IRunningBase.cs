/*
 * Contract for the running application object that forms and modules share. It exits or restarts
 * the program, reports machine facts such as name, IP and MAC addresses, disks and memory, routes
 * errors through HandleException, opens forms or permission entries with ShowForm, shows waiting
 * messages and starts processes. Its properties expose settings, log, paths, URLs, user identity,
 * permissions and look, plus a string-keyed indexer.
 */
using System;
using System.Windows.Forms;

namespace Sky.Framework
{
    public interface IRunningBase
    {
        #region 接口方法

        void ApplicationExit();

        void ApplictationRestart(string msg);

        string GetComputerDiskDrives();

        System.Net.IPAddress[] GetComputerIPAddress();

        /// <summary>
        /// StringDictionary stores its keys in lower case, so lookups by drive name ignore case.
        /// </summary>
        System.Collections.Specialized.StringDictionary GetComputerLogicalDiskName();

        string GetComputerMACAddress();

        string GetComputerName();

        int GetComputerPhysicalMemory();

        string GetFullPath(string path);

        void HandleException(string operationCode, string msg, bool hiden);

        void HandleException(string operationCode, Exception ex, bool hiden);

        void HandleException(string operationCode, string msg);

        /// <summary>
        /// HandleException(string) treats its one string as msg, while the two-string overload
        /// takes operationCode first; mixing them up puts the message in the wrong argument.
        /// </summary>
        void HandleException(string msg);

        void HandleException(Exception ex);

        void HandleException(Exception ex, bool hiden);

        void HandleException(string operationCode, Exception ex);

        void ReadWebServiceInfo();

        /// <summary>
        /// SysPerms below has no setter, so this method is the only way the interface offers to
        /// replace the permission set.
        /// </summary>
        void SetSysPerms(SysPermCollection sysPerms);

        void ShowForm(Form form);

        void ShowForm(ISysPerm perm);

        void ShowWaiting(string message, int span);

        void ShowWaiting(string message);

        void StartProcess(string fileName, string arguments);

        /// <summary>
        /// Returns object, so callers must cast what they read back to its stored type.
        /// </summary>
        object this[string key] { get; set; }

        #endregion

        #region 接口属性

        AppSettings AppSettings { get; }

        System.Drawing.Icon Icon { get; set; }

        System.Drawing.Color FormBackColor { get; set; }

        bool IsRunning
        {
            get;
        }

        bool UseTheme
        {
            get;
            set;
        }

        Log Log
        {
            get;
        }

        DateTime LoginTime
        {
            get;
            set;
        }

        UI.IMainForm MainForm { get; set; }

        string PATH_DB_FULL_NAME { get; }

        string PATH_EXECUTABLE_FILE { get; }
        string PATH_EXECUTABLE_FOLDER { get; }
        string PATH_HELP_FILE { get; }

        string PATH_LICENSE_FILE { get; }

        string PATH_TEMP_SYS { get; }

        int ProcessID { get; set; }

        bool Restart { get; set; }

        int SleepSpan { get; }

        SoftConfigCollection SoftConfigs { get; set; }

        SysPermCollection SysPerms
        {
            get;
        }

        string UrlHelpOnLine { get; }
        string UrlNews { get; }
        string UrlRegistOnLine { get; }

        string UserID
        {
            get;
        }

        string UserNameCHS
        {
            get;
        }

        UserSetting UserSetting { get; }

        /// <summary>
        /// The waiting image.
        /// </summary>
        System.Drawing.Image WaitingImage { get; set; }

        #endregion 
    }
}
