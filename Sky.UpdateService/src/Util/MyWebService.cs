using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Sky.UpdateService.Util;

namespace Sky.UpdateService.Util
{
    /// <summary>
    /// MyWebService 的摘要说明
    /// </summary>
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.1433")]
    [WebServiceBinding(Name = "MyWebServiceSoap", Namespace = "http://skywebservice.org/")]
    public class MyWebService : SoapHttpClientProtocol
    {
        private SendOrPostCallback GetXServiceOperationCompleted;

        private GetXServiceCompletedEventHandler _getXServiceCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public event GetXServiceCompletedEventHandler GetXServiceCompleted
        {
            add
            {
                lock (this)
                {
                    _getXServiceCompleted += value;
                }
            }

            remove
            {
                lock (this)
                {
                    _getXServiceCompleted -= value;
                }
            }
        }

        public new string Url
        {
            get { return base.Url; }
            set
            {
                if (IsLocalFileSystemWebService(base.Url)
                    && !useDefaultCredentialsSetExplicitly
                    && !IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        private string _urlNewVersion = "";
        public string UrlNewVersion
        {
            get { return _urlNewVersion; }
        }
        public MyWebService()
        {
        }

        public MyWebService(string url)
        {
            Url = url;
            if (IsLocalFileSystemWebService(Url))
            {
                UseDefaultCredentials = true;
                useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <summary>
        /// 更新配置链接
        /// </summary>
        public void Reflesh()
        {
            string strPath = Path.Combine(Application.StartupPath, "Info.txt");
            try
            {
                _urlNewVersion = GetXService("URI_GET_VERSION", "").ToString();
            }
            catch(Exception ex)
            {
                Log.WriteLog("请求URI_GET_VERSION失败："+ex.ToString());
            }
            string strCache = "";
            string[] url = new string[3];
            try
            {
                strCache = GetXService("URI_START_NEWS","").ToString();
            }
            catch (Exception ex)
            {
                Log.WriteLog("请求URI_START_NEWS失败：" + ex.ToString());
            }
            url[0] = "URI_START_NEWS " +strCache;
            strCache = "";
            try
            {
                strCache = GetXService("URI_HELP_ONLINE","").ToString();
            }
            catch (Exception ex)
            {
                Log.WriteLog("请求URI_HELP_ONLINE失败：" + ex.ToString());
            }
            url[1] = "URI_HELP_ONLINE " +strCache;
            strCache = "";
            try
            {
                strCache = GetXService("URI_REGIST_ONLINE", "").ToString();
            }
            catch(Exception ex)
            {
                Log.WriteLog("请求URI_REGIST_ONLINE失败：" + ex.ToString());
            }
            url[2] = "URI_REGIST_ONLINE " +strCache;
            File.WriteAllLines(strPath,url,Encoding.UTF8);
        }

        [SoapDocumentMethod("http://skywebservice.org/GetXService", RequestNamespace = "http://skywebservice.org/", ResponseNamespace = "http://skywebservice.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public object GetXService(string name, string args)
        {
            object[] results = Invoke("GetXService", new object[] { name, args });
            return (string)results[0];
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (url == null || url == string.Empty)
            {
                return false;
            }
            Uri wsUri = new Uri(url);
            if (wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }

        public void GetXServiceAsync(string name, string args)
        {
            GetXServiceAsync(name, args, null);
        }

        public void GetXServiceAsync(string name, string args, object userState)
        {
            if (GetXServiceOperationCompleted == null)
            {
                GetXServiceOperationCompleted = new SendOrPostCallback(OnGetXServiceOperationCompleted);
            }
            try
            {
                InvokeAsync("GetXService", new object[] { name, args }, GetXServiceOperationCompleted, userState);
            }
            catch
            {
            }
        }

        private void OnGetXServiceOperationCompleted(object arg)
        {
            if (_getXServiceCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                _getXServiceCompleted(this, new GetXServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.1433")]
    [DesignerCategory("code")]
    public class GetXServiceCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetXServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }
}
