/*
 * Event data that WebClientControl raises for uploads, downloads and requests. It carries the file
 * name or requested address, a result code and a message, plus a Handled flag a handler may set.
 * InternetControlHandler is the delegate type used by those events.
 */
using System;
#pragma warning disable 1591
namespace Sky.Framework.Internet
{
	/// <summary>
    /// 文件传输处理参数类
    /// </summary>
    public class InternetControlEventArgs:System.EventArgs
    {
        
        bool _handled;
        /// <summary>
        /// 获取或设置消息是否已被处理
        /// </summary>
        public bool Handled
        {
            get;
            set;
        }

        string _message;
        /// <summary>
        /// 获取或设置事件消息
        /// </summary>
        public string Message
        {
            get;
            set;
        }

        EnumResult _result;
        /// <summary>
        /// 获取或设置事件结果
        /// </summary>
        public EnumResult Result
        {
            get;
            set;
        }

        string _fileName;
        /// <summary>
        /// 获取当前上传或下载的文件名
        /// </summary>
        public string FileName
        {
            // FileName has no setter; the constructor fills it. For request failures it holds the
            // requested address rather than a file name.
            get
            {
                return _fileName;
            }
        }
        
        
        
        
        /// <summary>
        /// 创建文件传输事件参数
        /// </summary>
        /// <param name="fileName">上传或下载的文件名</param>
        /// <param name="result">结果</param>
        /// <param name="message">消息</param>
        public InternetControlEventArgs(string fileName, EnumResult result, string message)
        {
            // Handled is not set here, so it starts false.
            _fileName = fileName;
            Result = result;
            Message = message;
        }

        static InternetControlEventArgs()
        {
            ElberexCopyRight.Startup();

        }

    }

    /// <summary>
    /// 文件传输事件的处理方法
    /// </summary>
    public delegate void InternetControlHandler(object sender, InternetControlEventArgs e);
}
