using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Web.Services.Discovery;
using System.Web.Services.Description;
using System.CodeDom.Compiler;
using System.CodeDom;
using Microsoft.CSharp;
using System.ComponentModel;

namespace Sky.UpdateService.Util
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "MyWebServiceSoap", Namespace = "http://clientupdate.example/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MyWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback GetXServiceOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public event GetXServiceCompletedEventHandler GetXServiceCompleted;

        /// <remarks/>
        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true)
                                && (this.useDefaultCredentialsSetExplicitly == false))
                                && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        private string _urlNewVersion = "";
        public string UrlNewVersion
        {
            get
            {
                return _urlNewVersion;
            }
        }

        public MyWebService()
        {
        }

        public MyWebService(string url) :
            base()
        {
            this.Url = url;
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void Reflesh()
        {
            string surl = Path.Combine(System.Windows.Forms.Application.StartupPath, "Info.txt");

            try
            {
                this._urlNewVersion = this.GetXService("URI_GET_VERSION", "").ToString();
            }
            catch (System.Exception ex)
            {
                string[] log = { "请求URI_GET_VERSION失败：" + ex.ToString() };
                Log.WriteLog(log);
            }

            string surldesec = "";
            string[] lines = new string[3];
            try
            {
                surldesec = this.GetXService("URI_START_NEWS", "").ToString();
            }
            catch (System.Exception ex)
            {
                string[] log = { "请求URI_START_NEWS失败：" + ex.ToString() };
                Log.WriteLog(log);
            }
            lines[0] = "URI_START_NEWS " + surldesec;

            surldesec = "";
            try
            {
                surldesec = this.GetXService("URI_HELP_ONLINE", "").ToString();
            }
            catch (System.Exception ex)
            {
                string[] log = { "请求URI_HELP_ONLINE失败：" + ex.ToString() };
                Log.WriteLog(log);
            }
            lines[1] = "URI_HELP_ONLINE " + surldesec;

            surldesec = "";
            try
            {
                surldesec = this.GetXService("URI_REGIST_ONLINE", "").ToString();
            }
            catch (System.Exception ex)
            {
                string[] log = { "请求URI_REGIST_ONLINE失败：" + ex.ToString() };
                Log.WriteLog(log);
            }
            lines[2] = "URI_REGIST_ONLINE " + surldesec;

            System.IO.File.WriteAllLines(surl, lines, System.Text.Encoding.UTF8);
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://clientupdate.example/GetXService", RequestNamespace = "http://clientupdate.example/", ResponseNamespace = "http://clientupdate.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object GetXService(string name, string args)
        {
            object[] results = this.Invoke("GetXService", new object[] {name,args});
            return ((string)(results[0]));
        }

		/** 检查自己的服务是否同时服务器和请求IP在同一台服务器上 */
		private bool IsLocalFileSystemWebService(string url)
		{
			if (url == null || url == string.Empty) 
				return false;

			System.Uri wsUri = new System.Uri(url);

			if (wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0  )
				return true;

			return false;
		}

        /// <remarks/>
        public void GetXServiceAsync(string name, string args)
        {
            this.GetXServiceAsync(name, args, null);
        }

        /// <remarks/>
        public void GetXServiceAsync(string name, string args, object userState)
        {
            if ((this.GetXServiceOperationCompleted == null))
            {
                this.GetXServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetXServiceOperationCompleted);
            }
            try
            {
                this.InvokeAsync("GetXService", new object[] {
                        name,
                        args}, this.GetXServiceOperationCompleted, userState);
            }
            catch
            {
            }
        }

        private void OnGetXServiceOperationCompleted(object arg)
        {
            if ((this.GetXServiceCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetXServiceCompleted(this, new GetXServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetXServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetXServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
