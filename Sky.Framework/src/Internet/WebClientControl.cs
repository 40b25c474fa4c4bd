/*
 * WebClient subclass that turns transfer exceptions into events instead of letting them propagate.
 * Upload sends a file's bytes with PUT, Download saves an address to a file, and Request returns
 * text. Upload and Download first pass any exception to OnRequestFailed, which raises
 * RequestFailed when no server response arrived. Only otherwise do they raise UploadFailed or
 * DownloadFailed. Success events fire only when no exception occurred. The credential, proxy and
 * protocol properties are plain storage that these methods do not read.
 */
using System;
using System.IO;
using System.Net;
using ICSharpCode.SharpZipLib.GZip;
#pragma warning disable 1591
namespace Sky.Framework.Internet
{
	/// <summary>
    /// Web客户端操作类
    /// </summary>
    public class WebClientControl:System.Net.WebClient
    {
        /// <summary>
        /// 当文件下载完成时发生
        /// </summary>
        public event InternetControlHandler DownloadSucceed;
        /// <summary>
        /// 发生下载失败时发生
        /// </summary>
        public event InternetControlHandler DownloadFailed;
         

        InternetControlHandler _uploadSucceedHandler;
        InternetControlHandler _uploadFailedHandler;

        /// <summary>
        /// 当文件上传完成时发生
        /// </summary>
        public event InternetControlHandler UploadSucceed;
        /// <summary>
        /// 当文件上传失败时发生
        /// </summary>
        public event InternetControlHandler UploadFailed;

        InternetControlHandler _requestFailedHandler;
        /// <summary>
        /// 当请求失败时发生
        /// </summary>
        public event InternetControlHandler RequestFailed;

        string _userName;
        /// <summary>
        /// 获取或设置文件服务器登录用户名
        /// </summary>
        public string UserName
        {
            get;
            set;
        }

        string _pwd;
        /// <summary>
        /// 获取或设置文件服务器登录密码
        /// </summary>
        public string Pwd
        {
            get;
            set;
        }

        string _loginUri;
        /// <summary>
        /// 获取或设置文件服务器登录地址
        /// </summary>
        public string LoginUri 
        {
            get;
            set;
        }

        string _proxyUser;
        /// <summary>
        /// 代理服务器的用户名
        /// </summary>
        public string ProxyUser 
        {
            get;
            set;
        }

        string _proxyPwd;
        /// <summary>
        /// 代理服务器的密码
        /// </summary>
        public string ProxyPwd 
        {
            get;
            set;
        }

        bool _isProxy;
        /// <summary>
        /// 获取或设置是否需要使用代理服务器
        /// </summary>
        public bool IsProxy 
        {
            get;
            set;
        }

        EnumProtocol _protocol;
        /// <summary>
        /// 获取或设置使用的通信协议
        /// </summary>
        public EnumProtocol Protocol 
        {
            get;
            set;
        }
        
        
        
        
        
        InternetControlHandler _downloadSucceedHandler;
        InternetControlHandler _downloadFailedHandler;
        
        /// <summary>
        /// 把文件的内容上传到指定地址(PUT)
        /// </summary>
        /// <param name="uri">上传地址</param>
        /// <param name="fileName">本地文件</param>
        public void Upload(string uri, string fileName)
        {
            // The whole file is read into memory before sending. A missing or locked local file
            // therefore also lands in the catch, as a non-web exception that goes to UploadFailed.
            try
            {
                UploadData(uri, "PUT", File.ReadAllBytes(fileName));
            }
            catch (Exception ex)
            {
                // At most one failure event is raised: RequestFailed for a connection failure,
                // otherwise UploadFailed if it has subscribers. An HTTP error that carries a
                // response, such as 500, goes to UploadFailed.
                if (!OnRequestFailed(fileName, ex) && UploadFailed != null)
                    UploadFailed(this, new InternetControlEventArgs(fileName, EnumResult.UPLOAD_FAILED, ex.Message));
                // Returning here keeps UploadSucceed from firing after a failure.
                return;
            }
            if (UploadSucceed != null)
                UploadSucceed(this, new InternetControlEventArgs(fileName, EnumResult.UPLOAD_SUCCEED, string.Empty));
        }

        /// <summary>
        /// 把指定地址的内容下载到本地文件
        /// </summary>
        /// <param name="uri">下载地址</param>
        /// <param name="fileName">保存到的本地文件</param>
        public void Download(string uri, string fileName)
        {
            try
            {
                DownloadFile(uri, fileName);
            }
            catch (Exception ex)
            {
                // Non-web exceptions, such as an invalid local path, and web errors that carry a
                // response both go to DownloadFailed.
                if (!OnRequestFailed(fileName, ex) && DownloadFailed != null)
                    DownloadFailed(this, new InternetControlEventArgs(fileName, EnumResult.DOWNLOAD_FAILED, ex.Message));
                return;
            }
            if (DownloadSucceed != null)
                DownloadSucceed(this, new InternetControlEventArgs(fileName, EnumResult.DOWNLOAD_SUCCEED, string.Empty));
        }

        /// <summary>
        /// 请求指定地址的文本;请求失败时引发 RequestFailed 并返回 null
        /// </summary>
        /// <param name="uri">请求地址</param>
        public string Request(string uri)
        {
            try
            {
                // Only WebException is caught. Other exceptions, such as ArgumentNullException for
                // a null uri, reach the caller.
                return DownloadString(uri);
            }
            catch (WebException ex)
            {
                if (RequestFailed != null)
                    RequestFailed(this, new InternetControlEventArgs(uri, ex.Response == null ? EnumResult.CONNECTION_FAILED : EnumResult.SITE_CLOSE, ex.Message));
                // null marks failure, while a reachable but empty page returns an empty string.
                return null;
            }
        }

        /// <summary>
        /// 连不上服务器时引发 RequestFailed(连接失败),并返回 true
        /// </summary>
        bool OnRequestFailed(string fileName, Exception ex)
        {
            // Only a WebException without a Response counts as a connection failure. A refused
            // connection or a failed name lookup has no Response, while HTTP 403 has one and
            // returns false.
            WebException webEx = ex as WebException;
            if (webEx == null || webEx.Response != null)
                return false;
            if (RequestFailed != null)
                RequestFailed(this, new InternetControlEventArgs(fileName, EnumResult.CONNECTION_FAILED, ex.Message));
            // true tells the caller the failure is already reported, so it skips its own failure
            // event. It returns true even when RequestFailed has no subscribers, in which case
            // nothing is raised at all.
            return true;
        }

        static WebClientControl()
        {
	        ElberexCopyRight.Startup();
        }
    }
}
