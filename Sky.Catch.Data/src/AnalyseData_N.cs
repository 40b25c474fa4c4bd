/*
 * Abstract base for the newer parser family; it sits alongside AnalyseData rather than deriving
 * from it. Besides list, paging and per-object parsing, a subclass must fetch public info by
 * system id, a detail page and company info. It must also report its DownLoadType and render an
 * object either by key or from a Base instance. The static category value, category display name
 * and currency tables are shared by all subclasses.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Tax.Extend.RunTime;

namespace Sky.Catch.Data
{
    public abstract class AnalyseData_N
    {
        protected JsonSerializer jsonSerializer;

        /// <summary>
        /// Category的数值的hash的Collection
        /// </summary>
        protected static IDictionary<string, Hashtable> CategoryValueCollections;

        /// <summary>
        /// Category的名称的hash的Collection
        /// </summary>
        protected static IDictionary<string, Hashtable> CategoryDisplayNameCollections;

        protected static Hashtable CurrencyCollecion;

        protected readonly string RowSplitChar;
        protected readonly string FieldSplitChar;
        public readonly string LostDataError;

        protected Catcher _catcher;

        public bool _isDemo;
        /// <summary>
        /// 从html文件下载的字符串
        /// </summary>
        protected List<string> _htmlData;

        /// <summary>
        /// 分析结果对象集合
        /// </summary>
        protected List<Base> _objects;

        private bool _abortSignal;

        private ThreadSafeInt32 _runningThreadCount;


        public string _cookie;

        /// <summary>
        /// Reads and writes the public _cookie field, so both names refer to the same value.
        /// </summary>
        public string Cookie
        {
            get { return _cookie; }
            set { _cookie = value; }
        }

        /// <summary>
        /// 获取解析结果
        /// </summary>
        public bool SuccessFlag { get; protected set; }

        protected abstract void AnalysList(string data, List<Base> list);

        protected abstract bool HasNextPage(string data);

        protected abstract void GetPubInfo(string sysid);

        protected abstract void GetDetailPage();

        protected abstract void GetCompanyInfo();

        protected abstract DownLoadType GetDownloadType();

        protected abstract void AnalyseObj(string data, Base obj);

        protected abstract string GetObjString(string key);

        protected abstract string GetObjString(Base baseObj);

        /// <summary>
        /// 使用的线程数量
        /// </summary>
        protected int RuningAnalyseThreadCount => (_objects?.Count / 20 ?? 0) + 1;

        /// <summary>
        /// 企业代码
        /// </summary>
        public string UnitCode { get; set; }
    }
}
