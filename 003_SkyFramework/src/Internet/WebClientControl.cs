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
         

        /// <summary>
        /// Backing delegates for the upload, download and request callbacks, kept beside the public
        /// events.
        /// </summary>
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

        /// <summary>
        /// Credential and proxy properties are auto-properties; the underscore fields next to them
        /// are not their storage.
        /// </summary>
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

        /// <summary>
        /// When IsProxy is false, ProxyUser and ProxyPwd play no part in the request.
        /// </summary>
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
        /// Runs once before first use of the client type.
        /// </summary>
        static WebClientControl()
        {
	        ElberexCopyRight.Startup();
        }
    }
}
