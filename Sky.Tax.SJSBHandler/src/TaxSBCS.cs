using System;
using System.Collections.Generic;
using System.IO;
using Sky.Tax.SJSBHandler;
using Sky.Framework.Internet;
using Sky.Tax.RunTime;

namespace Sky.Tax.SJSBHandler
{
    public class TaxSBCS
    {
        #region Constant
        const string uri_format = "http://{0}/{1}";
        #endregion

        #region Fields
        InternetControlHandler _requestFailed;
        InternetControlHandler _uploadSucceed;
        InternetControlHandler _downloadSucceed;
        InternetControlHandler _uploadFailed;
        InternetControlHandler _downloadFailed;
        /// <summary>
        /// The folder Package writes the packages to.
        /// </summary>
        string tempDirectory = Package.TEMPDIRECTORYZIP;
        /// <summary>
        /// Controls whether temp files are deleted; it defaults to false.
        /// </summary>
        bool _removeTempFile;
        /// <summary>
        /// Splits the list response; set to a newline in the constructor, and a carriage return
        /// before it is removed by the trimming in GetFileList.
        /// </summary>
        char delimiter;
        ParameterString json;

        WebClientControl webClientCtl;
        /// <summary>
        /// 申报服务器的地址(主机:端口)
        /// </summary>
        string host;
        #endregion

        /// <summary>
        /// 连接软件设置 URL_Host 所指的申报服务器
        /// </summary>
        public TaxSBCS()
        {
            // Read once, so a later change to URL_Host affects only new instances.
            host = TaxRunning.Global.SoftConfigs.URL_Host;
            delimiter = '\n';
            webClientCtl = new WebClientControl();
            // Each handler reads the private field when the event fires, so subscribers added
            // after construction are still reached.
            webClientCtl.RequestFailed += delegate(object sender, InternetControlEventArgs e) { Raise(_requestFailed, e); };
            webClientCtl.UploadFailed += delegate(object sender, InternetControlEventArgs e) { Raise(_uploadFailed, e); };
            webClientCtl.DownloadFailed += delegate(object sender, InternetControlEventArgs e) { Raise(_downloadFailed, e); };
            webClientCtl.DownloadSucceed += delegate(object sender, InternetControlEventArgs e) { Raise(_downloadSucceed, e); };
            webClientCtl.UploadSucceed += delegate(object sender, InternetControlEventArgs e)
            {
                // The file is deleted before UploadSucceed subscribers run, so when deletion is on
                // they get its name but cannot read it.
                if (_removeTempFile)
                    File.Delete(e.FileName);
                Raise(_uploadSucceed, e);
            };
        }

        /// <summary>
        /// 生成的申报包(临时目录中的 zip 文件)
        /// </summary>
        public string[] GetPackageFiles()
        {
            // Returns an empty array when the folder does not exist, where GetFiles alone would
            // throw DirectoryNotFoundException.
            return Directory.Exists(tempDirectory) ? Directory.GetFiles(tempDirectory, "*.zip") : new string[0];
        }

        /// <summary>
        /// 把申报文件上传到申报服务器
        /// </summary>
        /// <param name="fileName">申报文件</param>
        public void Upload(string fileName)
        {
            // Only the file name goes into the URL, escaped: C:\p\A B.zip becomes
            // upload/A%20B.zip.
            webClientCtl.Upload(Uri("upload/" + System.Uri.EscapeDataString(Path.GetFileName(fileName))), fileName);
        }

        /// <summary>
        /// 服务器上的反馈文件;请求失败时引发 RequestFailed 并返回空列表
        /// </summary>
        /// <param name="prefix">反馈文件的格式(new 或 old)</param>
        public string[] GetFileList(string prefix)
        {
            string text = webClientCtl.Request(Uri("list/" + prefix));
            List<string> names = new List<string>();
            // A null response gives an empty array.
            if (text != null)
            {
                foreach (string name in text.Split(delimiter))
                {
                    // Blank pieces are dropped and names trimmed: "a.zip\r\nb.zip\n\n" gives a.zip
                    // and b.zip.
                    if (name.Trim().Length > 0)
                        names.Add(name.Trim());
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// 把服务器上的反馈文件下载到指定目录
        /// </summary>
        /// <param name="prefix">反馈文件的格式(new 或 old)</param>
        /// <param name="fileName">反馈文件名</param>
        /// <param name="folder">保存到的目录</param>
        public void Download(string prefix, string fileName, string folder)
        {
            // The file name is escaped in the URL but saved under its unescaped form; prefix goes
            // in as given.
            webClientCtl.Download(Uri("download/" + prefix + "/" + System.Uri.EscapeDataString(fileName)), Path.Combine(folder, fileName));
        }

        string Uri(string path)
        {
            return string.Format(uri_format, host, path);
        }

        void Raise(InternetControlHandler handler, InternetControlEventArgs e)
        {
            // With no subscribers nothing happens.
            if (handler != null)
                handler(this, e);
        }

        #region Public Property
        /// <summary>
        /// Each event keeps its own delegate field, so a handler must be removed from the same
        /// event it was added to.
        /// </summary>
        public event InternetControlHandler RequestFailed
        {
            add { _requestFailed += value; }
            remove { _requestFailed -= value; }
        }
        public event InternetControlHandler UploadSucceed
        {
            add { _uploadSucceed += value; }
            remove { _uploadSucceed -= value; }
        }
        public event InternetControlHandler DownloadSucceed
        {
            add { _downloadSucceed += value; }
            remove { _downloadSucceed -= value; }
        }
        public event InternetControlHandler UploadFailed
        {
            add { _uploadFailed += value; }
            remove { _uploadFailed -= value; }
        }
        public event InternetControlHandler DownloadFailed
        {
            add { _downloadFailed += value; }
            remove { _downloadFailed -= value; }
        }
        #endregion
    }
}
