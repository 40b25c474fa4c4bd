using Sky.Tax.Factory;
using Sky.Tax.SJSBHandler;
using Sky.Framework.InterLog;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// NSRSBH and XmlDirectory have no setters, so they can be set only inside this class.
    /// </summary>
    public class GenerateZip
    {
        #region Variable Definition
        GenerateZipEventHandler _afterCreatedZipFile;
        GenerateZipEventHandler _beforeCreatedZipFile;
        /// <summary>
        /// PermCL is the only member here with a public setter; it replaces the upload permission
        /// object.
        /// </summary>
        ITaxZipInfo _perm;
        string _NSRSBH;
        string xmlDirectory;
        #endregion

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH
        {
            get { return _NSRSBH; }
        }

        #region Public Event
        /// <summary>
        /// Handlers are kept in private delegates, and a null delegate means no subscribers.
        /// </summary>
        public event GenerateZipEventHandler AfterCreatedZipFile
        { add { _afterCreatedZipFile += value; } remove { _afterCreatedZipFile -= value; } }
        public event GenerateZipEventHandler BeforeCreatedZipFile
        {
            add { _beforeCreatedZipFile += value; } remove { _beforeCreatedZipFile -= value; }
        }
        /// <summary>
        /// 报文上传权限
        /// </summary>
        public ITaxZipInfo PermCL
        {
            get { return _perm; }
            set { _perm = value; }
        }
        public string XmlDirectory
        {
            get { return xmlDirectory; }
        }
        #endregion
    }
}
