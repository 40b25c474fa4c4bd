/*
 * Holds session state for the chinaport web portal. It keeps URL templates for CAS login, the
 * index page, getHGCode, selectHGCode and CAS logout, along with a cookie container, a CA
 * component reference, credentials and codes. The download type defaults to WEB. The nested Data
 * and PopWIndow classes describe a JSON reply with a popWindow flag and a data array of id and
 * text pairs.
 */
using System.Net;
using System.Collections.Generic;
using Sky.Framework;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Sky.Catch.Factory;
using Sky.Catch.Model;
using Sky.Tax.Extend.RunTime;

namespace Sky.Catch.Data
{
    public class Catcher
    {

        /// <summary>
        /// {0} is a path segment on web.chinaport.gov.cn; the service parameter tells CAS where to
        /// return after login, which here is that segment's index.html.
        /// </summary>
        private const string FRISTURLFORMAT = "http://cas.chinaport.gov.cn/cas/loginChinaport?service=http://web.chinaport.gov.cn/{0}/index.html";
        private const string INDEXFORMAT = "http://web.chinaport.gov.cn/{0}/index.c";
        private const string GETHGCODEURLFORMAT = "http://web.chinaport.gov.cn/{0}/getHGCode.c?r={1}&_={2}";
        private const string SELECTHGCODEURLFORMAT = "http://web.chinaport.gov.cn/{0}/selectHGCode.c?r={1}&data={2}&_={3}";
        private const string EXITURLFORMAT = "http://cas.chinaport.gov.cn/cas/logout?service=http://web.chinaport.gov.cn/{0}/logout.c";

        /// <summary>
        /// Static, so all Catcher instances share one cookie container and therefore one set of
        /// cookies.
        /// </summary>
        private static CookieContainer _cc;
        private ICaOcx _caOcx;

        /// <summary>
        /// JSON 序列号器
        /// </summary>
        private JsonSerializer jsonSerializer;

        /// <summary>
        /// 下载方式
        /// </summary>
        public DownLoadType downdatatype = DownLoadType.WEB;

        private string _host;
        private string _icPwd;
        private string _icCode;
        private string _unitCode;
        private string _caVerify;
        private string _userId;


        #region Public Property

        public string Host { get; }

        public string IC_PWD { get; }
        public string IC_Code { get; set; }

        public string UnitCode { get; set; }

        public string Ca_verify { get; private set; }

        public string lt { get; private set; }

        public string _eventId { get; private set; }

        public string UserID { get; private set; }

        #endregion

        #region PublicMethod

        #endregion

        public class Data
        {
            public Data() { }

            public string _id;

            public string id { get; set; }

            public string _text;

            public string text { get; set; }
        }

        /// <summary>
        /// Public parameterless constructors and settable properties let Newtonsoft populate these
        /// types from JSON.
        /// </summary>
        public class PopWIndow
        {
            public PopWIndow() { }

            public bool _popWindow;

            public bool popWindow { get; set; }


            public List<Data> _data;

            public List<Data> data { get; set; }
        }
    }
}
