/*
 * Abstract base for query tasks run against an AnalyseData parser. A subclass implements DoQuery,
 * while the base keeps the target QueryCount, the list of fetched Base objects, a cancel flag, a
 * response count and the task type.
 */
using System;
using Sky.Catch.Model;
using System.Collections.Generic;
using Sky.Framework.Tools;
using Sky.Catch.Model.Container;

namespace Sky.Catch.Data
{
    public abstract class QueryTaskBase
    {
        #region 变量
        private bool _canceled = false;
        private TaskType _taskType;
        /// <summary>
        /// Starts null, and Condition reads its Count, so Condition throws until a list is
        /// assigned. With 5 items, QueryCount 20 and a response count of 0, Condition reads
        /// QueryedDataList.Count(5)&lt;QueryCount(20) &amp;&amp;  Response.Body(0)!=string.Empty.
        /// </summary>
        private List<Base> _queryedDataList;
        private int _reponseCount = 0;
        #endregion
        /// <summary>
        /// 执行查询
        /// </summary>
        /// <param name="analyse">分析器对象</param>
        public abstract void DoQuery(AnalyseData analyse);

        /// <summary>
        /// 查询的数量
        /// </summary>
        public int QueryCount { get; set; }

        /// <summary>
        /// 返回的取回的数据列表
        /// </summary>
        public List<Base> QueryedDataList
        {
            get { return _queryedDataList; }
            set { _queryedDataList = value; }
        }

        /// <summary>
        /// 用于判断的条件
        /// </summary>
        public string Condition => string.Format("QueryedDataList.Count({0})<QueryCount({1}) &&  Response.Body({2})!=string.Empty",
                    QueryedDataList.Count, QueryCount, _reponseCount);

        /// <summary>
        /// 是否结束运行
        /// </summary>
        public bool Canceled
        {
            get { return _canceled; }
            set { _canceled = value; }
        }
        /// <summary>
        /// 获取执行结果的记录数
        /// </summary>
        public int ReponseCount => _reponseCount;

        public TaskType TaskType
        {
            get { return _taskType; }
            set { _taskType = value; }
        }
    }



}
