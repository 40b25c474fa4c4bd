/*
 * Abstract base for the newer query tasks, which run through DoQuery against an AnalyseData_N
 * parser. Besides the count target, result list, cancel flag and response count, it holds a begin
 * and end date as strings and a TaskType_N. Its Condition returns an empty string on every call,
 * instead of the formatted text QueryTaskBase builds.
 */
using Sky.Catch.Model;
using System.Collections.Generic;
using Sky.Framework.Tools;
using Sky.Catch.Model.Container;

namespace Sky.Catch.Data
{
    public abstract class QueryTaskBase_N
    {
        private bool _canceled = false;
        private TaskType_N _taskType;
        /// <summary>
        /// Starts null until a caller assigns a list; anything reading it before then gets null.
        /// </summary>
        private List<Base> _queryedDataList;
        private int _reponseCount = 0;
        /// <summary>
        /// Dates are kept exactly as given: there is no parsing, no format check and no check that
        /// begin comes before end.
        /// </summary>
        private string _dateBegin;
        private string _dateEnd;
        /// <summary>
        /// 执行查询
        /// </summary>
        /// <param name="analyse">分析器对象</param>
        public abstract void DoQuery(AnalyseData_N analyse);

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
        public string Condition { get { return string.Empty; } }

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
        public int ReponseCount { get { return _reponseCount; } }

        public string DateBegin
        {
            get { return _dateBegin; }
            set { _dateBegin = value; }
        }

        public string DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }

        public TaskType_N TaskType
        {
            get { return _taskType; }
            set { _taskType = value; }
        }
     
     
    }
}
