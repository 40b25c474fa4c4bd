/*
 * Query settings for ZZSJKS: a column from its four choices, equal or similar matching, a keyword
 * and a flag. Each value is stored as given, with no validation.
 */
using Sky.Catch.Model;
using Sky.Framework.Tools;
using Sky.Catch.Model.Container;

namespace Sky.Catch.Data
{
    /// <summary>
    /// 出口放行单查询任务
    /// </summary>
    public class ZZSJKS_QueryTask : QueryTaskBase
    {
        #region 变量
        private ZZSJKS.ColumnNameType _ColumnName = ZZSJKS.ColumnNameType.B_01;
        private LogicType _logicType = LogicType.EQ;
        private string _KeyValue = string.Empty;
        /// <summary>
        /// The default flag is Y, not All as in CKBGD_QueryTask. An untouched task also gets column
        /// B_01, EQ matching and an empty keyword.
        /// </summary>
        private ZZSJKS.FlagType _flagType = ZZSJKS.FlagType.Y;
        #endregion
        /// <summary>
        /// 设置或返回出口报关单列选择项
        /// </summary>
        public ZZSJKS.ColumnNameType ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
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
        public ZZSJKS.FlagType FlagType
        {
            get { return _flagType; }
            set { _flagType = value; }
        }
    }
}
