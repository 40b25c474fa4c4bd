/*
 * Runs one update pass and then starts the POS client. args[0] gives the new-files location and
 * args[1] the installed folder, and Download compares the server and local ServerList.xml. If a
 * version changed, that version's file list is saved and the executable is replaced when the
 * service reports another version. UpdateInformation is then shown until it closes, and the
 * service is asked to refresh. A failed update-list request, or any error in the outer block,
 * returns before the client starts.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Sky.UpdateService.Util;
using System.Data;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Reflection;

namespace UpdateProcess
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Only two arguments are checked here; args[0] is also used as the base address for
            // web calls.
            if (args == null || args.Length < 2)
            {
                MessageBox.Show("请求参数不足！", "发生错误");
                return;
            }

            bool createdNew = false;
            // The mutex name is the startup folder with colons, backslashes and spaces removed,
            // plus the product name, so one instance runs per install folder; e.g. C:\Pos App with
            // product Upd gives CPosApp_Upd. Backslashes would otherwise be read as a namespace
            // separator.
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, Application.StartupPath.Replace(":", "").Replace("\\", "").Replace(" ", "") + "_" + Application.ProductName, out createdNew);
            if (!createdNew)
            {
                MessageBox.Show("自动更新程序已开启！", "提示");
                mutex.Close();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DataTable dtDownload = new DataTable();
            string pathNew = args[0];
            string pathOld = args[1];
            try
            {
                //1,读取程序下载信息，获取下载列表
                string localXmlPath = Path.Combine(pathOld, "ServerList.xml");
                string serverXmlPath = Path.Combine(pathNew, "ServerList.xml");
                dtDownload = Download.GetDataTableFromServer(serverXmlPath, localXmlPath);

                DataView dv = dtDownload.DefaultView;
                // Sorting descending puts the highest ProductVersionID first, so the loop picks
                // the newest row whose MD5 is not the unchanged marker; e.g. rows 5, 4, 3 with 5
                // unchanged and 4 changed select 4.
                dv.Sort = "ProductVersionID DESC";
                dtDownload = dv.ToTable();
                if (dtDownload.Rows.Count > 0)
                {
                    bool downFlag = false;
                    DataRow findRow = dtDownload.Rows[0];
                    for (int j = 0; j < dtDownload.Rows.Count; j++)
                    {
                        if (dtDownload.Rows[j]["MD5"].ToString() != "版本未变动")
                        {
                            downFlag = true;
                            findRow = dtDownload.Rows[j];
                            break;
                        }
                    }
                    if (downFlag)
                    {
                        // This version folder receives that version's ServerList.xml below.
                        if (!Directory.Exists(Path.Combine(pathNew, findRow["ProductVersionID"].ToString())))
                            Directory.CreateDirectory(Path.Combine(pathNew, findRow["ProductVersionID"].ToString()));
                        try
                        {
                            Sky.UpdateService.Util.MyWebService service = new Sky.UpdateService.Util.MyWebService(args[0]);
                            object serverListXml = service.GetXService("URI_GET_UPDATENEW", "ProductVersionID," + findRow["ProductVersionID"].ToString());
                            object serviceVersion = service.GetXService("URI_GET_VERSION", "");
                            Download.CreateXmlFile(serverListXml.ToString(), Path.Combine(pathNew, findRow["ProductVersionID"].ToString() + "\\ServerList.xml"));
                            String currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                            // When the service version differs from this assembly's version, a new
                            // UpdateProcess.exe is downloaded into pathNew and the running
                            // executable is renamed to .old. Windows lets a running executable be
                            // renamed but not overwritten.
                            if (!serviceVersion.ToString().Equals(currentVersion))
                            {
                                String exeFilePath = Path.Combine(pathNew, "UpdateProcess.exe");
                                Download.DownLoadFile(args[0] + "UpdateService/UpdateService/DownLoad/UpdateProcess.exe", exeFilePath, 3, ServerList.firstNewFileSize, false);
                                Log.WriteLog("WebService版本发生变化:当前版本号:" + currentVersion + ",新版本号:" + serviceVersion.ToString() + ",移开启动文件");
                                string startFile = Path.Combine(Application.StartupPath, "UpdateProcess.exe");
                                // Clears any earlier .old copy so the Move does not fail on an
                                // existing target.
                                File.Delete(startFile + ".old");
                                File.Move(startFile, startFile + ".old");
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("请求更新列表失败：" + ex.ToString());
                            // On a failed request the version folder is removed and Main returns
                            // without starting the client.
                            Directory.Delete(Path.Combine(pathNew, findRow["ProductVersionID"].ToString()), true);
                            return;
                        }
                        //2,开始下载文件
                        StartDownLoad(dtDownload, args);

                        // Runs after the UpdateInformation form has closed; errors here are only
                        // logged, and the client still starts.
                        try
                        {
                            File.Delete(Path.Combine(Application.StartupPath, "Log.txt"));
                            File.Delete(Path.Combine(pathNew, "Log.txt"));

                            Sky.UpdateService.Util.MyWebService service2 = new Sky.UpdateService.Util.MyWebService(args[0]);
                            service2.Reflesh();
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("请求更新列表失败：" + ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("下载文件失败：" + ex.ToString());
                MessageBox.Show("发生错误:" + ex.ToString(), "发生错误");
                return;
            }

            //3,启动客户端程序
            Process.Start(Path.Combine(pathOld, "Sky.PosClient.exe"));
        }

        private static void StartDownLoad(DataTable dtDownload, string[] args)
        {
            // Application.Run blocks until the form closes, so Main resumes only after the update
            // windows are done; args[1] is the installed folder.
            UpdateInformation ui = new UpdateInformation(dtDownload, args[1], args);
            Application.Run(ui);
        }
    }
}
