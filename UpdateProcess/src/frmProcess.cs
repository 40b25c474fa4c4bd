/*
 * Updates a set of files in an install folder behind a small progress window. The constructor
 * takes a table of files to fetch, the install folder and the launcher arguments. On load, a
 * worker thread downloads each row as a zip into a temp subfolder and extracts it. If every row
 * downloaded and extracted, the framework DLL is swapped in first. Then each other file is moved
 * over its original, after the original is renamed with a _bak suffix. The number of applied rows
 * decides whether backups are restored or deleted, the UI timer reads the shared counters nIndex
 * and df.nPercent, and finally the program named by args[3] is started.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Sky.UpdateService.Util;

namespace UpdateProcess
{
    public partial class frmProcess : Form
    {
        /// <summary>
        /// Reads the row count once, for both nCount and the overall bar's maximum, so rows added
        /// to dt later are not counted. argsInfo must hold at least four entries because DownLoad
        /// launches args[3].
        /// </summary>
        public frmProcess(DataTable dt, string path, string[] argsInfo)
        {
            InitializeComponent();
            // Subscribing here means the worker thread starts when the form first loads, after the
            // constructor has set every field below.
            this.Load += new EventHandler(frmProcess_Load);
            dtDownload = dt;
            nCount = dt.Rows.Count;
            pathOld = path;
            nIndex = 0;
            args = argsInfo;
            pbPercent.Maximum = dt.Rows.Count;
            pbOnePercent.Maximum = 100;
            // This is a static switch, so it turns off the cross-thread check for every control in
            // the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false; //不检查线程安全 
        }
        /// <summary>
        /// Written by the worker thread after each row and read by timer1_Tick. It counts only rows
        /// that finished without an exception, so it can end below nCount.
        /// </summary>
        public int nIndex = 0;
        public int nCount = 0;
        public DataTable dtDownload = new DataTable();
        Download dl = new Download();
        DownFile df = new DownFile();
        /// <summary>
        /// Passed by ref into df.Download, which may clear it. Once false, a failing row ends the
        /// download loop and the final launch takes the failure path.
        /// </summary>
        bool isCanDownLoad = true;
        //是否会更新
        bool isCanUpdate = true;
        string[] args = null;
        public string pathOld = string.Empty;   //更新运行时不能删除

        //开始下载线程
        void frmProcess_Load(object sender, EventArgs e)
        {
            // The download runs off the UI thread so timer1 can keep repainting the bars. A new
            // Thread is a foreground thread by default, so the process stays alive until DownLoad
            // returns.
            Thread t = new Thread(new ThreadStart(DownLoad));
            t.Start();
        }

        //进度条显示
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread and only reads the worker's counters. For example, with 5 rows
            // after 2 have finished, it shows 2 / 5 and sets the overall bar to 2 of 5.
            // df.nPercent must stay within 0..100, because a ProgressBar throws on a value outside
            // its range.
            lblJD.Text = string.Format(" 已下载 {0} / {1} ", nIndex, nCount);
            pbPercent.Value = nIndex;
            pbOnePercent.Value = df.nPercent;
        }

        /// <summary>
        /// Worker-thread body. Everything sits in one try, so an escaped exception shows its
        /// message and closes the form with Cancel if no result was set yet.
        /// </summary>
        private void DownLoad()
        {
            try
            {
                // Runs before the temp folder is touched. If it throws, the outer catch skips the
                // whole update.
                dl.BackUpTaxMasterDB(pathOld);

                // Paths are joined by plain concatenation, so pathOld is expected without a
                // trailing separator and each FileAddress is expected to start with one. For
                // example, C:\App plus \lib\ plus a.dll gives C:\App\temp\lib\a.dll.
                String temp = pathOld + @"\temp";
                // Emptying a leftover temp folder first keeps stale files from an earlier run out
                // of this one.
                if (Directory.Exists(temp))
                {
                    Directory.Delete(temp, true);
                }
                if (!Directory.Exists(temp))
                {
                    Directory.CreateDirectory(temp);
                }
                //添加一列
                dtDownload.Columns.Add("issuccess");
                // Clone copies only the schema, including the new issuccess column. dtSuccess
                // therefore starts empty and collects each row that actually reaches pathOld, and
                // its count is compared with nCount at the end.
                DataTable dtSuccess = dtDownload.Clone();
                foreach (DataRow item in dtDownload.Rows)
                {
                    try
                    {
                        string relativePath = item["FileAddress"].ToString() + item["FileName"].ToString();
                        // Both roots are checked because the same relative path is later combined
                        // with pathOld and with temp. A path such as \..\..\x resolves outside, so
                        // it throws into the catch below, which marks the update as failed.
                        if (!IsInsideFolder(pathOld, relativePath) || !IsInsideFolder(temp, relativePath))
                        {
                            throw new InvalidOperationException(string.Format("文件路径超出程序目录：{0}", relativePath));
                        }
                        //下载文件
                        bool isDownloaded = df.Download(item["DownAddress"].ToString(), temp + item["FileAddress"].ToString() + item["FileName"].ToString() + ".zip", item["FileName"].ToString(), ref isCanDownLoad);

                        // Extraction is attempted even when the download returned false. The zip
                        // at temp+FileAddress+FileName+.zip is unpacked into temp+FileAddress, and
                        // the row's ModifyTime is passed along.
                        bool isExtracted = dl.Extract(temp + item["FileAddress"].ToString() + item["FileName"].ToString() + ".zip", temp + item["FileAddress"].ToString(), Convert.ToDateTime(item["ModifyTime"].ToString()));
                        // The column was added without a type, so it holds strings and the bool
                        // reads back as True or False. Later checks lower-case it before
                        // comparing.
                        item["issuccess"] = isExtracted && isDownloaded;
                        if (!(isDownloaded && isExtracted))//只要有一个不成功，则不更新
                        {
                            isCanUpdate = false;
                        }
                        // Reached only when no exception was thrown for the row, so rejected or
                        // failed rows leave the bar short.
                        nIndex++;//进度条
                    }
                    catch (Exception e)
                    {
                        isCanUpdate = false;    //只有一个文件下载或者是解压失败不更新。目的是每次重新更新都会还原以前的文件
                        if (!isCanDownLoad)     //在取消更新当中处理业务逻辑处理异常
                            break;

                        Log.WriteToLog(string.Format("文件{0}下载失败：{1}", item["FileName"].ToString(), e.Message));
                    }
                }
                // Nothing is moved into pathOld unless every row downloaded and extracted.
                // Otherwise dtSuccess stays empty and the restore branch below runs.
                if (isCanUpdate)
                {
                    // The framework DLL is handled before all other files: the current copy is
                    // duplicated to a _temp name, then renamed to _bak, and the new one is moved
                    // in from temp.
                    if (File.Exists(pathOld + @"\temp\" + "Sky.Framework.dll"))
                    {
                        DataRow[] drs = dtDownload.Select("FileName='Sky.Framework.dll'");
                        //判断业务框架是否下载成功

                        if (drs.Length > 0 && drs[0]["issuccess"].ToString().ToLower() == "true")
                        {
                            //判断原始业务框架是否被生成
                            if (File.Exists(pathOld + "\\" + "Sky.Framework.dll"))
                            {
                                // A failure inside this block only logs and shows a message. The
                                // DLL row then never reaches dtSuccess, which makes the final
                                // count fall short and triggers the restore.
                                try
                                {
                                    //备份临时文件
                                    if (File.Exists(pathOld + "\\" + "Sky.Framework_temp.dll"))
                                    {
                                        File.Delete(pathOld + "\\" + "Sky.Framework_temp.dll");
                                    }
                                    // The _temp copy is made before the in-use check and is kept
                                    // in every case; DeleteBackFile does not remove it.
                                    File.Copy(pathOld + "\\" + "Sky.Framework.dll", pathOld + "\\" + "Sky.Framework_temp.dll");

                                    //判断文件是否被占用
                                    if (dl.IsFileInUse(pathOld + "\\Sky.Framework.dll"))
                                    {
                                        // The other files are still moved by the loop below. The
                                        // missing dtSuccess row makes the count fall short, so
                                        // everything is restored afterwards.
                                        Log.WriteToLog("Sky.Framework.dll文件被占用");
                                        isCanUpdate = false;
                                        MessageBox.Show("升级不成功");
                                    }
                                    else
                                    {
                                        //重命名原来的文件
                                        if (File.Exists(pathOld + "\\" + "Sky.Framework_bak.dll"))
                                        {
                                            File.Delete(pathOld + "\\" + "Sky.Framework_bak.dll");
                                        }
                                        // The _bak name is the one RecoverBackFile looks for when
                                        // it puts the old DLL back.
                                        File.Move(pathOld + "\\" + "Sky.Framework.dll", pathOld + "\\" + "Sky.Framework_bak.dll");


                                        //剪切业务框架
                                        File.Move(pathOld + @"\temp\" + "Sky.Framework.dll", pathOld + "\\" + "Sky.Framework.dll");
                                        // ItemArray copies the row's values into dtSuccess, which
                                        // shares the same schema; only the first matching row is
                                        // added.
                                        foreach (DataRow drr in dtDownload.Rows)
                                        {
                                            if (drr["FileName"].ToString() == "Sky.Framework.dll")
                                            {
                                                dtSuccess.Rows.Add(drr.ItemArray);
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Log.WriteToLog(string.Format("Sky.Framework.dll文件出现异常：{0}", e.Message));
                                    MessageBox.Show("升级不成功");
                                }
                            }
                            else
                            {
                                //剪切业务框架
                                File.Move(pathOld + @"\temp\" + "Sky.Framework.dll", pathOld + "\\" + "Sky.Framework.dll");
                                foreach (DataRow drr in dtDownload.Rows)
                                {
                                    if (drr["FileName"].ToString() == "Sky.Framework.dll")
                                    {
                                        dtSuccess.Rows.Add(drr.ItemArray);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //下载成功的文件 ,
                    foreach (DataRow item in dtDownload.Rows)
                    {
                        if (item["issuccess"].ToString().ToLower() == "false")
                            continue;

                        // Skipped here because the framework DLL was already moved in above.
                        if (item["FileName"].ToString() == "Sky.Framework.dll")
                            continue;



                        string relativePath = item["FileAddress"].ToString() + item["FileName"].ToString();
                        try
                        {


                            //备份原来文件
                            if (File.Exists(pathOld + relativePath))
                            {
                                FileInfo fileInfoBak = new FileInfo(pathOld + relativePath);
                                // Inserts _bak before the extension, so C:\App\lib\a.dll becomes
                                // C:\App\lib\a_bak.dll. A file without an extension simply gets
                                // _bak appended.
                                string bakFile = fileInfoBak.FullName.Substring(0, fileInfoBak.FullName.Length - fileInfoBak.Extension.Length) + "_bak" + fileInfoBak.Extension;
                                if (File.Exists(bakFile))
                                {
                                    File.Delete(bakFile);
                                }
                                File.Move(pathOld + relativePath, bakFile);
                            }

                            // Drops FileName plus one more character, the separator before it. For
                            // example, \lib\a.dll with FileName a.dll leaves \lib, so parentPath
                            // is C:\App\lib.
                            string parentPath = pathOld + relativePath.Substring(0, relativePath.Length - item["FileName"].ToString().Length - 1);  //第一个斜杠
                            try
                            {
                                if (!Directory.Exists(parentPath))
                                {
                                    Directory.CreateDirectory(parentPath);
                                }

                            }
                            catch (Exception e)
                            {
                                Log.WriteToLog(string.Format("文件夹{0}操作异常：{1}", parentPath, e.Message));
                                MessageBox.Show(e.ToString());
                            }
                            try
                            {
                                if (dl.IsFileInUse(temp + relativePath))
                                {
                                    MessageBox.Show("正在占用");
                                }
                                //剪切文件到指定文件
                                File.Move(temp + relativePath, pathOld + relativePath);
                                // A row counts as applied only after its move succeeds. A failed
                                // move is logged and the loop goes on to the next row.
                                dtSuccess.Rows.Add(item.ItemArray);
                            }
                            catch (Exception e)
                            {
                                Log.WriteToLog(string.Format("文件{0}更新出现异常：{1}", item["FileName"].ToString(), e.Message));
                            }
                        }
                        catch (Exception e)
                        {
                            Log.WriteToLog(string.Format("文件{0}更新出现异常：{1}", item["FileName"].ToString(), e.Message));
                            MessageBox.Show("升级不成功");
                            // A failure outside the move, for example while making the backup,
                            // stops the remaining rows. The short count then triggers a full
                            // restore.
                            break;
                        }
                    }

                }

                // Any shortfall restores every row from its backup, whether it comes from a failed
                // row, a skipped framework swap or a broken loop. A full count deletes the backups
                // instead.
                if (dtSuccess.Rows.Count < nCount)
                {
                    isCanUpdate = false;
                    //还原
                    RecoverBackFile(dtDownload, pathOld);
                }
                else
                {
                    //删除备份包文件
                    DeleteBackFile(dtDownload, pathOld);
                }

                // A failure to remove temp is only logged and does not change the outcome.
                if (Directory.Exists(pathOld + "\\temp"))
                {
                    try
                    {
                        Directory.Delete(pathOld + "\\temp", true);
                    }
                    catch (Exception e)
                    {

                        try
                        {
                            Log.WriteToLog(string.Format("替换完成后删除整个temp文件夹出现异常：{0}", e.Message));

                            DirectoryInfo dir = new DirectoryInfo(pathOld + @"\temp");


                        }
                        catch { }
                    }
                }
                // Setting DialogResult through Invoke closes the form on the UI thread if it was
                // shown with ShowDialog. This thread then goes on to start the next program.
                this.Invoke((MethodInvoker)delegate { this.DialogResult = DialogResult.OK; });
                // On failure, the program at args[3] gets the single argument N and this thread
                // waits for it to exit. On success, it is started with no arguments and not
                // awaited.
                if (!isCanDownLoad || !isCanUpdate)
                {
                    MessageBox.Show("下载失败，请手动下载软件升级包或者联系客服人员");
                    Process mcProcess = new Process();
                    StringBuilder sb = new StringBuilder();
                    sb.Append("N");
                    mcProcess.StartInfo = new ProcessStartInfo(args[3], sb.ToString());
                    mcProcess.Start();
                    mcProcess.WaitForExit();
                }
                else
                    Process.Start(args[3]);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // Cancel is set only when no result exists yet, so an exception thrown while
                // launching args[3] after success leaves the result as OK.
                if (this.DialogResult == DialogResult.None)
                    this.Invoke((MethodInvoker)delegate { this.DialogResult = DialogResult.Cancel; });
            }
        }

        /// <summary>
        /// Normalises the base folder to a full path ending in exactly one separator, then resolves
        /// baseFolder+relativePath and compares prefixes case-insensitively. For example, C:\App
        /// with \lib\a.dll gives C:\App\lib\a.dll, which is inside, while \..\x gives C:\x, which
        /// is outside. The trailing separator keeps C:\AppOld from matching C:\App.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string relativePath)
        {
            string root = Path.GetFullPath(baseFolder + Path.DirectorySeparatorChar);
            root = root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(baseFolder + relativePath);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Walks every row, not only the applied ones, and restores each one's _bak copy. If the
        /// target is missing, the backup is moved back. If the target exists, a dll or exe with a
        /// FileVersionID is judged by dl.BDVersion; any other file is judged by LastWriteTime. Each
        /// row has its own try, so one failure is logged and the rest continue.
        /// </summary>
        private void RecoverBackFile(DataTable downloadTable, string pathOld)
        {
            foreach (DataRow item in downloadTable.Rows)
            {
                try
                {
                    if (!IsInsideFolder(pathOld, item["FileAddress"].ToString() + item["FileName"].ToString()))
                        continue;

                    if (!File.Exists(pathOld + item["FileAddress"].ToString() + item["FileName"].ToString()))
                    {
                        // This name is cut at the last dot of FileName, so a name without a dot
                        // throws here and that row is only logged.
                        string fileBak = pathOld + item["FileAddress"].ToString() + item["FileName"].ToString().Substring(0, item["FileName"].ToString().LastIndexOf('.')) + "_bak" + item["FileName"].ToString().Substring(item["FileName"].ToString().LastIndexOf('.'));
                        if (File.Exists(fileBak))
                        {
                            File.Move(fileBak, pathOld + item["FileAddress"].ToString() + item["FileName"].ToString());
                        }
                    }
                    else
                    {
                        // Contains matches anywhere in the name, so any name with .dll or .exe in
                        // it takes the version path.
                        if (item["FileName"].ToString().Contains(".dll") || item["FileName"].ToString().Contains(".exe"))
                        {
                            FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(pathOld + item["FileAddress"].ToString() + item["FileName"].ToString());
                            // When dl.BDVersion returns true, the current file is replaced by its
                            // backup. Either way the row skips the timestamp check below.
                            if (item["FileVersionID"].ToString() != "")
                            {
                                //获取版本号
                                //版本号规则：主版本号.次版本号.编译号.修订号
                                if (dl.BDVersion(item["FileVersionID"].ToString(), versionInfo.FileVersion))
                                {
                                    FileInfo fileInfoBak = new FileInfo(pathOld + item["FileAddress"].ToString() + item["FileName"].ToString());
                                    string bakFile = fileInfoBak.FullName.Substring(0, fileInfoBak.FullName.Length - fileInfoBak.Extension.Length) + "_bak" + fileInfoBak.Extension;
                                    if (File.Exists(bakFile))
                                    {
                                        File.Delete(fileInfoBak.FullName);
                                        File.Move(bakFile, fileInfoBak.FullName);
                                    }
                                }
                                continue;
                            }
                        }
                        FileInfo fInfo = new FileInfo(pathOld + @"\" + item["FileAddress"].ToString() + item["FileName"].ToString());
                        TimeSpan n = fInfo.LastWriteTime.Subtract(Convert.ToDateTime(item["ModifyTime"]));
                        // A file written at or after the row's ModifyTime is swapped back for its
                        // backup. For example, a file written 10 s after ModifyTime gives 10 and
                        // is restored, while one written 5 s before gives -5 and is kept.
                        if (n.TotalSeconds >= 0) //文件时间大于服务器文件时间
                        {
                            string bakFile = fInfo.FullName.Substring(0, fInfo.FullName.Length - fInfo.Extension.Length) + "_bak" + fInfo.Extension;
                            if (File.Exists(bakFile))
                            {
                                File.Delete(fInfo.FullName);
                                File.Move(bakFile, fInfo.FullName);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.WriteToLog(string.Format("文件{0}还原失败：{1}", item["FileName"].ToString(), e.Message));
                }
            }
        }

        /// <summary>
        /// Runs only after every row was applied. It removes each row's _bak file except where
        /// FileName contains the framework name, so those backups stay beside the new DLL.
        /// </summary>
        private void DeleteBackFile(DataTable downloadTable, string pathOld)
        {
            foreach (DataRow item in downloadTable.Rows)
            {
                try
                {
                    if (!IsInsideFolder(pathOld, item["FileAddress"].ToString() + item["FileName"].ToString()))
                        continue;

                    string fileBak = pathOld + item["FileAddress"].ToString() + item["FileName"].ToString().Substring(0, item["FileName"].ToString().LastIndexOf('.')) + "_bak" + item["FileName"].ToString().Substring(item["FileName"].ToString().LastIndexOf('.'));
                    if (File.Exists(fileBak) && !item["FileName"].ToString().Contains("Sky.Framework"))
                    {
                        File.Delete(fileBak);
                    }

                }
                catch (Exception e)
                {
                    Log.WriteToLog(string.Format("文件{0}还原失败：{1}", item["FileName"].ToString(), e.Message));
                }
            }
        }
    }
}
