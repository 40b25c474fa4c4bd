/*
 * Helpers for an update run: choosing which server-listed files differ from the local list,
 * downloading them with retries, extracting zip packages with a fixed timestamp, checking a
 * version URL, comparing dotted version strings, backing up a database found through App.config,
 * and parsing flat JSON-like text into a DataTable. The methods share no state and are called
 * independently. Extract, ValidateVersion, IsFileInUse and BackUpTaxMasterDB report failure
 * through their return value or the log and do not throw, DownLoadFile rethrows after its last
 * attempt, and the rest let exceptions propagate.
 */
using Sky.UpdateService;
using Sky.UpdateService.Util;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace UpdateProcess
{
    public class Download
    {
        /// <summary>
        /// Never throws. Any failure is logged and returns false, and entries written before the
        /// failure stay on disk. Every extracted entry gets modifyTime as its last write time.
        /// </summary>
        public bool Extract(string zipFileName, string directory, DateTime modifyTime)
        {
            bool result = true;

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // Entry paths are joined to dir by plain concatenation, so it needs a trailing
            // backslash.
            string dir = directory.EndsWith(@"\") ? directory : directory + @"\";
            ZipInputStream inputStream = null;
            FileStream outputStream = null;
            try
            {
                inputStream = new ZipInputStream(System.IO.File.OpenRead(zipFileName));
                // Each entry's resolved full path must start with this prefix; an entry such as
                // ..\a.dll resolves above it, so the IOException below ends the loop and the
                // method returns false.
                string baseFullPath = Path.GetFullPath(dir);

                ZipEntry entry;
                while ((entry = inputStream.GetNextEntry()) != null)
                {
                    if (!IsInsideDirectory(baseFullPath, dir + entry.Name))
                    {
                        throw new IOException(string.Format("压缩包条目{0}超出解压目录", entry.Name));
                    }
                    // Directory entries have names ending in a separator, so their file name is
                    // empty and only the directory is created.
                    string directoryName = Path.GetDirectoryName(entry.Name);
                    string fileName = Path.GetFileName(entry.Name);


                    if (directoryName != string.Empty)
                    {
                        Directory.CreateDirectory(dir + directoryName);
                    }
                    // Copies the entry in 2048-byte chunks until Read returns 0 at the end of this
                    // entry.
                    if (fileName != string.Empty)
                    {
                        outputStream = System.IO.File.Create(dir + entry.Name);
                        int size = 2048;
                        byte[] data = new byte[size];

                        while (true)
                        {
                            size = inputStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                outputStream.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }

                        // The finally block closes the last stream again; that matters only after
                        // a failure mid-copy, and closing a closed stream has no effect.
                        outputStream.Close();
                    }

                    if (entry.IsDirectory)
                        Directory.SetLastWriteTime(dir + entry.Name, modifyTime);
                    else
                        System.IO.File.SetLastWriteTime(dir + entry.Name, modifyTime);
                }
            }
            catch (Exception ex)
            {
                result = false;
                try
                {
                    Sky.UpdateService.Util.Log.WriteToLog(string.Format("文件{0}解压缩失败，异常原因：{1}", zipFileName, ex.Message));
                }
                catch { }
            }
            finally
            {
                if (outputStream != null)
                    outputStream.Close();
                if (inputStream != null)
                    inputStream.Close();
            }
            return result;
        }

        private static bool IsInsideDirectory(string baseFullPath, string path)
        {
            string fullPath = Path.GetFullPath(path);
            // A plain case-insensitive prefix test; both paths come from Path.GetFullPath, so ..
            // segments are already resolved.
            return fullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsFileInUse(string fileName)
        {
            bool result = true;
            if (!System.IO.File.Exists(fileName))
            {
                return false;
            }
            FileStream fileStream = null;
            try
            {
                // Opening with FileShare.None fails while another handle is open, but also for
                // other reasons such as denied access, and every such failure counts as in use.
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                result = false;
            }
            catch { }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
            return result;
        }

        /// <summary>
        /// Parses text shaped like {name:[{k:v,...},{...}]}: the table is named after the text
        /// before :[ with its quotes kept, columns come from the keys of the first object, and each
        /// object becomes a row filled by position, so every object must list its keys in the same
        /// order and have no more than the first. Returns null when no object lies between the
        /// brackets.
        /// </summary>
        public DataTable JsonToDataTable(string strJson)
        {
            //得到整个json的外围对象{}
            Regex reg = new Regex(@"(?<={)[^:]+(?=:\[)", RegexOptions.IgnoreCase);

            string strName = reg.Match(strJson).Value;
            DataTable dt = null;
            // Keeps only the text between the first [ and the next ]; without a ] there, Substring
            // gets -1 and throws ArgumentOutOfRangeException.
            strJson = strJson.Substring(strJson.IndexOf("[") + 1);
            strJson = strJson.Substring(0, strJson.IndexOf("]"));

            //获取数据集匹配对象集合
            reg = new Regex(@"(?<=\{)([^\}])+(?=\})");


            MatchCollection mc = reg.Matches(strJson);
            for (int row = 0; row < mc.Count; row++)
            {
                string strRow = mc[row].Value;
                // Cells are split on ASCII commas, so a value containing a comma must use the
                // full-width ， which is turned back into ASCII below, as is the full-width ：.
                string[] strCell = strRow.Split(',');

                //创建表， define and add a name to new table
                if (dt == null)
                {
                    dt = new DataTable();
                    dt.TableName = strName;

                    //creat columns 
                    foreach (string str in strCell)
                    {
                        DataColumn dc = new DataColumn();
                        string[] strCol = str.Split(new char[] { ':' });


                        dc.ColumnName = strCol[0].Replace("\"", "");

                        dt.Columns.Add(dc);
                    }
                    dt.AcceptChanges();
                }


                //add RowsData 
                DataRow dr = dt.NewRow();
                for (int i = 0; i < strCell.Length; i++)
                {
                    string str = strCell[i];

                    // A cell with more than one colon keeps everything after the first, e.g.
                    // "t":"1:2" splits into three parts and yields 1:2; other cells take the
                    // trimmed second part.
                    if (str.Split(new char[] { ':' }).Length > 2)
                    {
                        int pos = str.Split(new char[] { ':' })[0].Length;

                        dr[i] = str.Substring(pos + 1).Replace("，", ",").Replace("：", ":").Replace("\"", "");
                    }
                    else
                    {
                        dr[i] = str.Split(new char[] { ':' })[1].Trim().Replace("，", ",").Replace("：", ":").Replace("\"", "");
                    }
                }
                dt.Rows.Add(dr);
                dt.AcceptChanges();
            }
            return dt;
        }

        /// <summary>
        /// Returns true only when both strings have the same number of dot-separated parts and no
        /// part of newVersion is numerically greater than the matching part of oldVersion, leading
        /// zeros ignored. E.g. 1.2.3 against 1.3.0 returns false at the third part, where 3 exceeds
        /// 0, while 1.02 against 1.2 returns true. A non-numeric part makes Convert.ToInt32 throw.
        /// </summary>
        public bool BDVersion(string newVersion, string oldVersion)
        {
            string[] newVersions = newVersion.Split(new char[] { '.' });
            string[] oldVersions = oldVersion.Split(new char[] { '.' });
            if (newVersions.Length != oldVersions.Length)
            {
                return false;
            }
            for (int i = 0; i < newVersions.Length; i++)
            {
                // TrimStart turns 000 into an empty string, which is mapped back to 0 before
                // conversion.
                int newVersionNumer = Convert.ToInt32((newVersions[i].TrimStart(new char[] { '0' }) == "") ? "0" : newVersions[i].TrimStart(new char[] { '0' }));
                int oldVersionNumer = Convert.ToInt32((oldVersions[i].TrimStart(new char[] { '0' }) == "") ? "0" : oldVersions[i].TrimStart(new char[] { '0' }));
                if (newVersionNumer > oldVersionNumer)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Gives the server 5 seconds. Any exception or an empty answer leaves oldVersion empty, so
        /// the method returns false.
        /// </summary>
        public bool ValidateVersion(string url)
        {
            string oldVersion = string.Empty;
            try
            {
                // Placeholders in url are filled from values added earlier to the shared
                // MyFormatUrl.Obj; only the first line of the answer is read, and any non-empty
                // text there counts as success.
                string reqUrl = MyFormatUrl.Obj.FormatUriStr(url);
                HttpWebRequest oReq = (HttpWebRequest)WebRequest.Create(reqUrl);
                oReq.Timeout = 5000;
                using (HttpWebResponse hrs = (HttpWebResponse)oReq.GetResponse())//响应
                {
                    Stream oStream = hrs.GetResponseStream();
                    StreamReader reader = new StreamReader(oStream, Encoding.UTF8);
                    oldVersion = reader.ReadLine();
                }
            }
            catch (Exception)
            {
            }
            return !string.IsNullOrEmpty(oldVersion);
        }

        /// <summary>
        /// Reads the database path from the GlobalConnectionString setting in pathOld\App.config
        /// and, when it names an existing file and contains taxmaster, zips a copy to
        /// pathOld\BackDB\taxmaster_yyyyMMdd.db.ZIP, replacing that day's earlier backup. A missing
        /// config, setting or database file ends the method silently, and any exception is logged,
        /// not thrown.
        /// </summary>
        public void BackUpTaxMasterDB(string pathOld)
        {
            try
            {
                string XmlFileName = pathOld + @"\App.config";
                string BackFileDir = pathOld + @"\BackDB";
                string BackFilename = DateTime.Now.ToString("yyyyMMdd");
                string DBName = "taxmaster_" + BackFilename + ".db";
                if (!File.Exists(XmlFileName))
                {
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(XmlFileName);
                XmlNode xNode = doc.SelectSingleNode("//appSettings");
                // A path starting with // searches the whole document, not only below appSettings;
                // a config without appSettings still makes xNode null and this call throw, which
                // the catch below logs.
                XmlElement addElement = (XmlElement)xNode.SelectSingleNode("//add[@key='GlobalConnectionString']");
                if (addElement == null) return;
                string DBFileName = addElement.GetAttribute("value");

                if(!DBFileName.Contains("taxmaster"))
                {
                    return;
                }

                if (File.Exists(DBFileName))
                {
                    // The copy goes into a dated staging folder that is zipped and then deleted,
                    // so only the ZIP stays.
                    if (!Directory.Exists(BackFileDir + @"\" + BackFilename))
                    {
                        Directory.CreateDirectory(BackFileDir + @"\" + BackFilename);
                    }
                    if (File.Exists(BackFileDir + @"\" + BackFilename + @"\" + DBName))
                    {
                        File.Delete(BackFileDir + @"\" + BackFilename + @"\" + DBName);
                    }
                    File.Copy(DBFileName, BackFileDir + @"\" + BackFilename + @"\" + DBName);

                    if (File.Exists(BackFileDir + @"\" + DBName + ".ZIP"))
                    {
                        File.Delete(BackFileDir + @"\" + DBName + ".ZIP");
                    }

                    FastZip fz = new FastZip();
                    fz.Password = "";
                    fz.CreateEmptyDirectories = false;
                    // Zips the staging folder without recursion, with DBName as the file filter.
                    fz.CreateZip(BackFileDir + @"\" + DBName + ".ZIP", BackFileDir + @"\" + BackFilename, false, DBName);

                    Directory.Delete(BackFileDir + @"\" + BackFilename, true);
                }
            }
            catch (Exception ex)
            {
                Sky.UpdateService.Util.Log.WriteToLog("备份数据库taxmaster失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 比较服务器与本地的 ServerList.xml（serverXmlPath 可为 http 地址），返回服务器列表中需要下载的行：
        /// 本地列表里同一文件（FileAddress + FileName）MD5 相同的行除外。本地列表不存在时全部下载。
        /// </summary>
        public static DataTable GetDataTableFromServer(string serverXmlPath, string localXmlPath)
        {
            DataTable dtServer = ServerList.Read(serverXmlPath);
            DataTable dtLocal = File.Exists(localXmlPath) ? ServerList.Read(localXmlPath) : null;
            // Clone copies the columns but no rows, and ImportRow below copies each chosen row
            // into that schema.
            DataTable dtDownload = dtServer.Clone();
            foreach (DataRow row in dtServer.Rows)
            {
                bool unchanged = false;
                if (dtLocal != null)
                {
                    foreach (DataRow local in dtLocal.Rows)
                    {
                        if (local["FileAddress"].ToString() == row["FileAddress"].ToString()
                            && local["FileName"].ToString() == row["FileName"].ToString()
                            && local["MD5"].ToString() == row["MD5"].ToString())
                        {
                            unchanged = true;
                            break;
                        }
                    }
                }
                if (!unchanged)
                {
                    dtDownload.ImportRow(row);
                }
            }
            return dtDownload;
        }

        /// <summary>
        /// 把服务返回的 XML 文本存为文件。
        /// </summary>
        public static void CreateXmlFile(string xml, string filePath)
        {
            // Malformed XML makes LoadXml throw before anything is written; Save replaces an
            // existing file at filePath.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            doc.Save(filePath);
        }

        /// <summary>
        /// 把 url 下载到 filePath，失败时重试，共 tryTimes 次，最后一次仍失败则抛出异常。
        /// checkSize 为 true 时，下载所得字节数须等于 fileSize，否则算作失败。
        /// </summary>
        public static void DownLoadFile(string url, string filePath, int tryTimes, long fileSize, bool checkSize)
        {
            // The attempt counter starts at 1 and the loop ends only by returning or rethrowing.
            // With tryTimes 3, failures 1 and 2 are logged and retried at once, and the third is
            // logged and rethrown; a tryTimes of 1 or less allows a single attempt.
            for (int i = 1; ; i++)
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(url, filePath);
                    }
                    // A size mismatch is thrown so it takes the same log-and-retry path as a
                    // network error.
                    if (checkSize && new FileInfo(filePath).Length != fileSize)
                    {
                        throw new IOException(string.Format("文件{0}大小不符", filePath));
                    }
                    return;
                }
                catch (Exception ex)
                {
                    Sky.UpdateService.Util.Log.WriteToLog(string.Format("第{0}次下载{1}失败：{2}", i, url, ex.Message));
                    if (i >= tryTimes)
                    {
                        // A bare throw keeps the original exception and its stack trace.
                        throw;
                    }
                }
            }
        }
    }
}
