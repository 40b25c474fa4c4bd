/*
 * Abstract base for parsers that turn downloaded page text into Base result objects. A subclass
 * supplies four abstract steps: AnalysList fills a list from a page, HasNextPage decides whether
 * paging continues, AnalyseObj fills one object, and GetObjString renders an object by key.
 * Downloaded strings are kept in _htmlData and results in _objects. The analysis thread count is
 * derived from the size of _objects.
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
    public abstract class AnalyseData
    {

        /// <summary>
        /// Static, so one dictionary is shared by every AnalyseData subclass and every instance.
        /// </summary>
        protected static IDictionary<string, Hashtable> CategoryValueCollections;
        protected readonly string RowSplitChar;
        protected readonly string FieldSplitChar;
        public readonly string LostDataError;

        private readonly Catcher _catcher;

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

        protected static string SharedText;


        /// <summary>
        /// 获取解析结果
        /// </summary>
        public bool SuccessFlag { get; protected set; }

        /// <summary>
        /// 启动解析任务对象数进行解析
        /// </summary>
        /// <param name="data"></param>
        /// <param name="list"></param>
        protected abstract void AnalysList(string data, List<Base> list);

        protected abstract bool HasNextPage(string data);

        /// <summary>
        /// 具体解析对象
        /// </summary>
        /// <param name="data"></param>
        /// <param name="obj"></param>
        protected abstract void AnalyseObj(string data, Base obj);

        /// <summary>
        /// 获取对象转换后的字符串
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected abstract string GetObjString(string key);

        /// <summary>
        /// 使用的线程数量
        /// </summary>
        protected int RuningAnalyseThreadCount
        {
            get
            {
                if (_objects == null)
                {
                    return 0;
                }

                // One thread per started block of 20 objects: 0 to 19 objects give 1, 20 give 2,
                // and 45 give 3. A null list gives 0, but an empty list gives 1.
                return _objects.Count / 20 + 1;
            }
        }

        /// <summary>
        /// 企业代码
        /// </summary>
        public string UnitCode { get; }

        public AnalyseData()
        {
            
        }


    }
}
