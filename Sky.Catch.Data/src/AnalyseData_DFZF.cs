/*
 * Holds login state for one session: a CA component reference, a cookie container, an IC password,
 * a CA verification string, and IC and unit codes preset to fixed strings. The class does not
 * derive from AnalyseData, so its static CategoryValueCollections is a separate dictionary from
 * the one there.
 */
using System.Net;
using Sky.Framework;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using Sky.Catch.Factory;
using System.Collections.Generic;
using Sky.Catch.Model;
using Sky.Tax.Extend.RunTime;

namespace Sky.Catch.Data
{
    public class AnalyseData_DFZF
    {
        #region Private Memeber
        private ICaOcx _caOcx = null;

        public bool ceshi=false;

        private CookieContainer _cc = null;
        private string _ic_pwd = "";
        private string _ca_verify = "";
        private string _ic_code = "IC_CODE_PLACEHOLDER";
        private string _unitCode = "UNIT_CODE_PLACEHOLDER";
         #endregion

        #region Public Property

        public string Ca_verify { get; private set; }

        protected static IDictionary<string, Hashtable> CategoryValueCollections;

        public string UnitCode { get {return this._unitCode; } }
        #endregion

    }
}
