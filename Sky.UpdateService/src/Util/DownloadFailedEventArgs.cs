/*
 * Carries a failed download's message and, when built from an exception, the exception itself,
 * whose Message is copied into Message.
 */
using System;

namespace Sky.UpdateService.Util
{
    public class DownloadFailedEventArgs : EventArgs  
    {
        private string message = string.Empty;
        public DownloadFailedEventArgs() { }

        public string Message
        {
            set { message = value; }
            get { return message; }
        }

        private Exception ex = null;

        /// <summary>
        /// Reads ex.Message first, so a null ex throws here.
        /// </summary>
        public DownloadFailedEventArgs(Exception ex)
        {
            this.Message = ex.Message;
            this.Ex = ex;
        }


        public Exception Ex
        {
            get { return ex; }
            set { ex = value; }
        }
    }
}
