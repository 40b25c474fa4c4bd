/*
 * This is the first stage of a client update. A handler is built with the service address, the
 * client's process id and the client's version. DownLoad asks the service for the newest version,
 * and if it is newer, streams the updater into a temporary file beside the program and copies it
 * over the old one, raising start, progress, failure and success events. The static StopProcess
 * and StartProcess then end the client and launch the updater. They share the address, version and
 * client file name through static fields, so the constructor and StopProcess must run before
 * StartProcess.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Sky.Framework;
using Sky.UpdateService.Util;
using Log = Sky.UpdateService.Util.Log;

namespace Sky.UpdateService.Exe
{
    /// <summary>
    /// 程序升级：向升级服务询问最新版本，比当前版本新时下载新的升级程序 UpdateProcess.exe，
    /// 之后由 FrmProgress 结束客户端进程并启动升级程序。
    /// </summary>
    public class ExeHandler
    {
        /// <summary>
        /// 客户端进程号
        /// </summary>
        public static int ProcessID = 0;

        /// <summary>
        /// 升级程序（程序目录下的 UpdateProcess.exe）
        /// </summary>
        public static string AutoUpdateExeName = Path.Combine(Application.StartupPath, "UpdateProcess.exe");

        /// <summary>
        /// 新版升级程序已下载，需要运行
        /// </summary>
        public static bool IsNeedUpdate = false;

        /// <summary>
        /// These fields are static so the static StartProcess can read what the constructor and
        /// StopProcess stored; building a second handler overwrites them.
        /// </summary>
        private static string _url = "";
        private static string _versionNO = "";
        private static string _clientExeName = "";

        public event EventHandler DownLoadStart;
        public event DownloadingEventHandler DownLoading;
        public event DownloadFailedEventHandler DownLoadFailed;
        public event EventHandler DownLoadSucceed;

        private bool _needUpdateFlag = false;
        /// <summary>
        /// 服务器上有比当前版本新的程序
        /// </summary>
        public bool NeedUpdateFlag
        {
            get { return _needUpdateFlag; }
        }

        /// <param name="url">升级服务网址（以 / 结尾，文件也从这里下载）</param>
        /// <param name="processId">客户端进程号</param>
        /// <param name="versionNO">客户端程序版本号</param>
        public ExeHandler(string url, int processId, string versionNO)
        {
            _url = url;
            ProcessID = processId;
            _versionNO = versionNO;
        }

        /// <summary>
        /// 取回服务网址（写入 Info.txt）与最新版本号，有新版时下载升级程序。
        /// </summary>
        public void DownLoad()
        {
            MyWebService service = new MyWebService(_url);
            service.Reflesh();
            try
            {
                // An empty UrlNewVersion after Reflesh means no update. A version string DBVersion
                // cannot handle throws; the error is logged and the flag keeps its earlier value,
                // false on a first call, so no download starts.
                _needUpdateFlag = service.UrlNewVersion != "" && new DBVersion(_versionNO) < new DBVersion(service.UrlNewVersion);
            }
            catch (Exception ex)
            {
                Log.WriteLog("比较版本号失败：" + ex.Message);
            }
            if (!_needUpdateFlag)
            {
                return;
            }

            if (DownLoadStart != null)
            {
                DownLoadStart(this, EventArgs.Empty);
            }
            // Writing to a .tmp name first means an interrupted transfer never leaves a partial
            // UpdateProcess.exe in place.
            string tempFile = AutoUpdateExeName + ".tmp";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url + "UpdateService/UpdateService/DownLoad/UpdateProcess.exe");
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(tempFile))
                {
                    DownloadingEventArgs e = new DownloadingEventArgs();
                    // ContentLength is -1 when the server sends no length; the TotalSize > 0 test
                    // below then keeps Progress at 0.
                    e.TotalSize = response.ContentLength;
                    byte[] buffer = new byte[8192];
                    int size;
                    while ((size = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, size);
                        e.DownloadedSize += size;
                        // Multiplying before dividing, in long arithmetic, keeps precision, e.g.
                        // 4096 of 8192 bytes gives 50.
                        e.Progress = e.TotalSize > 0 ? (int)(e.DownloadedSize * 100 / e.TotalSize) : 0;
                        if (DownLoading != null)
                        {
                            // The same argument object is raised for every chunk with updated
                            // counts, so a listener that keeps it will see later values.
                            DownLoading(this, e);
                        }
                    }
                }
                File.Copy(tempFile, AutoUpdateExeName, true);
                File.Delete(tempFile);
            }
            catch (Exception ex)
            {
                Log.WriteLog("下载升级程序失败：" + ex.ToString());
                // Any failure in the request, the stream, the copy or the delete is logged and
                // reported here, and the success event is skipped.
                if (DownLoadFailed != null)
                {
                    DownLoadFailed(this, new DownloadFailedEventArgs(ex));
                }
                return;
            }
            if (DownLoadSucceed != null)
            {
                DownLoadSucceed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 结束客户端进程，记下其程序名，升级完成后由升级程序重新启动。
        /// </summary>
        public static void StopProcess(int processId)
        {
            // GetProcessById throws if no process with this id is running.
            Process process = Process.GetProcessById(processId);
            string name = process.ProcessName + ".exe";
            if (process.ProcessName.StartsWith("mono"))
            {
                // Mono 下托管程序的进程名是 mono-sgen，程序文件取其命令行中的 .exe
                name = Path.GetFileName(Array.Find(File.ReadAllText("/proc/" + processId + "/cmdline").Split('\0'), s => s.EndsWith(".exe")));
            }
            _clientExeName = Path.Combine(Application.StartupPath, name);
            process.Kill();
            // Waiting means the client has ended by the time this returns.
            process.WaitForExit();
        }

        /// <summary>
        /// 启动升级程序，参数：服务网址、程序目录、当前版本号、升级后要启动的客户端程序。
        /// </summary>
        public static void StartProcess(string exeName)
        {
            // Each argument is quoted so paths with spaces stay single arguments; _clientExeName
            // is empty unless StopProcess ran first.
            string args = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\"", _url, Application.StartupPath, _versionNO, _clientExeName);
            Process.Start(exeName, args);
        }
    }
}
