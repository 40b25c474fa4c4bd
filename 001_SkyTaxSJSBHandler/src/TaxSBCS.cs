using Sky.Tax.SJSBHandler;
using Sky.Framework.Utility;
using Sky.Framework.Internet;
using Sky.Tax.RunTime;
using Sky.Framework.InterLog;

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
        /// Matches Package.TEMPDIRECTORYZIP; if one of them changes, change the other too.
        /// </summary>
        string tempDirectory = "./temp/zip/";
        /// <summary>
        /// Controls whether temp files are deleted; it defaults to false.
        /// </summary>
        bool _removeTempFile;
        char delimiter;
        ParameterString json;

        WebClientControl webClientCtl;
        #endregion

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
