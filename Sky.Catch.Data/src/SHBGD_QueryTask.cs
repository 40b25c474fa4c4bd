/*
 * Query settings for SHBGD: a logic type for equal or similar matching, defaulting to EQ, and a
 * keyword defaulting to empty. Each is a plain field wrapper without validation.
 */
namespace Sky.Catch.Data
{
    /// <summary>
    /// 查询商品核注单
    /// </summary>
    public class SHBGD_QueryTask : QueryTaskBase
    {
        #region 变量

        private LogicType _logicType = LogicType.EQ;
        private string _KeyValue = string.Empty;


        #endregion

        /// <summary>
        /// 设置或返回查询时的条件选项,等于或者类似
        /// </summary>
        public LogicType LogicType
        {
            get { return _logicType; }
            set { _logicType = value; }
        }

        /// <summary>
        /// 设置或返回查询的关键字
        /// </summary>
        public string KeyValue
        {
            get { return _KeyValue; }
            set { _KeyValue = value; }
        }


    }
}
