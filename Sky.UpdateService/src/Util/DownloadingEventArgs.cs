/*
 * Carries progress for the updater download; ExeHandler creates one instance per download and
 * updates it after each chunk, so these are plain settable values with no checks.
 */
using System;

namespace Sky.UpdateService.Util
{
    /// <summary>
    /// 下载进度：TotalSize 为文件总字节数，DownloadedSize 为已下载字节数，Progress 为百分比 0-100。
    /// </summary>
    public class DownloadingEventArgs : EventArgs
    {
        private long totalSize = 0;
        public long TotalSize
        {
            get { return totalSize; }
            set { totalSize = value; }
        }

        private long downloadedSize = 0;
        public long DownloadedSize
        {
            get { return downloadedSize; }
            set { downloadedSize = value; }
        }

        private int progress = 0;
        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }
    }
}
