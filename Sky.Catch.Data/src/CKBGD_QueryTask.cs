/*
 * Settings for one CKBGD query: which column to match, whether the match is equal or similar, the
 * keyword and the verification flag. Each property is a plain wrapper over its field, and no
 * setter validates what it stores.
 */
namespace Sky.Catch.Data
{
    /// <summary>
    /// 出口放行单查询任务
    /// </summary>
    public class CKBGD_QueryTask: QueryTaskBase
    {
        #region 变量

        /// <summary>
        /// Defaults give an untouched task column B_05, EQ matching, an empty keyword and flag All.
        /// </summary>
        private CKBGD.ColumnNameType _colName=CKBGD.ColumnNameType.B_05;
        private LogicType _logicType=LogicType.EQ;
        private string _KeyValue = string.Empty;
        private CKBGD.FlagType _flagType = CKBGD.FlagType.All;


        #endregion
        /// <summary>
        /// 设置或返回出口报关单列选择项
        /// </summary>
        public CKBGD.ColumnNameType ColumnName
        {
            get {return _colName;}
            set { _colName = value;}
        }

        /// <summary>
        /// 设置或返回查询时的条件选项,等于或者类似
        /// </summary>
        public LogicType LogicType
        {
            get { return _logicType;}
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
        /// <summary>
        /// 是否验核放行
        /// </summary>
        public CKBGD.FlagType FlagType
        {
            get { return _flagType; }
            set { _flagType = value; }
        }


    }
}
