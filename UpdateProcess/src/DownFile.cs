/*
 * Downloads one file to disk and exposes its progress in a public field that can be polled. A
 * shared ref flag lets one lost connection stop a whole batch: the first connection failure clears
 * the flag and rethrows, and every later call then returns false at once.
 */
using System;
using System.IO;
using System.Net;
using Sky.UpdateService.Util;

namespace UpdateProcess
{
    /// <summary>
    /// 下载一个升级文件，nPercent 为当前文件的下载百分比（0-100），供进度条读取。
    /// </summary>
    public class DownFile
    {
        public int nPercent = 0;

        /// <summary>
        /// 把 url 下载到 filePath（所在目录不存在时创建）。isCanDownLoad 为 false 时不再下载；
        /// 连不上服务器时将其置为 false 并抛出异常，调用方据此停止其余文件。其他失败记日志并返回 false。
        /// </summary>
        public bool Download(string url, string filePath, string fileName, ref bool isCanDownLoad)
        {
            // Resetting first means a skipped or failed file never shows the previous file's
            // percentage.
            nPercent = 0;
            if (!isCanDownLoad)
            {
                return false;
            }
            try
            {
                // GetDirectoryName gives the target's folder; CreateDirectory does nothing if it
                // already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(filePath))
                {
                    long total = response.ContentLength;
                    long done = 0;
                    byte[] buffer = new byte[8192];
                    int size;
                    while ((size = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, size);
                        done += size;
                        if (total > 0)
                        {
                            // If the length is unknown, the percentage stays 0 until it is set to
                            // 100 at the end; e.g. 3000 of 12000 bytes gives 25.
                            nPercent = (int)(done * 100 / total);
                        }
                    }
                }
                nPercent = 100;
                return true;
            }
            catch (WebException ex) when (ex.Response == null)
            {
                isCanDownLoad = false;
                throw;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller learns of the failure from
                // the false result.
                Log.WriteToLog(string.Format("文件{0}下载失败：{1}", fileName, ex.Message));
                return false;
            }
        }
    }
}
