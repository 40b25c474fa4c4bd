/*
 * Query settings for ZTBGD: column, logic type, keyword and verification flag, each a plain
 * wrapper over its field. The column comes from ZTBGD.ColumnNameType, while the flag reuses
 * CKBGD.FlagType, so values set here follow CKBGD's All, F and T choices.
 */
namespace Sky.Catch.Data
{
    public  class ZTBGD_QueryTask: QueryTaskBase
    {
        #region 变量

        /// <summary>
        /// Defaults give an untouched task column B_1, EQ matching, an empty keyword and flag All.
        /// </summary>
        private ZTBGD.ColumnNameType _colName = ZTBGD.ColumnNameType.B_1;
        private LogicType _logicType = LogicType.EQ;
        private string _KeyValue = string.Empty;
        private CKBGD.FlagType _flagType = CKBGD.FlagType.All;


        #endregion
        /// <summary>
        /// 设置或返回出口报关单列选择项
        /// </summary>
        public ZTBGD.ColumnNameType ColumnName
        {
            get { return _colName; }
            set { _colName = value; }
        }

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
