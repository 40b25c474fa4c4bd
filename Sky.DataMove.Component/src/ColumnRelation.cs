/*
 * Describes how one source column maps to a target column: target name, type, length and decimal
 * places, plus source name, source type and a default value. Every value, including the numeric
 * ones, is held as a string. The class is marked Serializable, so its private fields are included
 * in runtime serialization.
 */
using System;

namespace Sky.DataMove.Component
{
    /// <summary>
    /// 列的类型转换
    /// </summary>
    [Serializable]
    public class ColumnRelation
    {
        /// <summary>
        /// All fields start as empty strings, so an unset property reads as "" rather than null
        /// unless a caller assigns null.
        /// </summary>
        private string _targetColumnName = "";
        private string _targetColumnType = "";
        /// <summary>
        /// Length and decimal places are text, not numbers; a length of 50 is stored as "50" and
        /// must be parsed by whatever reads it.
        /// </summary>
        private string _targetColumnLength = "";
        private string _targetColumnDecimalfraction = "";
        private string _sourceColumnName = "";
        private string _sourceColumnType = "";
        private string _defaultValue = "";

        /// <summary>
        /// 目标列名
        /// </summary>
        public string TargetColumnName
        {
            get { return _targetColumnName; }
            set { _targetColumnName = value; }
        }
        /// <summary>
        /// 目标列类型
        /// </summary>
        public string TargetColumnType
        {
            get { return _targetColumnType; }
            set { _targetColumnType = value; }
        }
        /// <summary>
        /// 目标列长度
        /// </summary>
        public string TargetColumnLength
        {
            get { return _targetColumnLength; }
            set { _targetColumnLength = value; }
        }
        /// <summary>
        /// 目标列小数位数
        /// </summary>
        public string TargetColumnDecimalFraction
        {
            get { return _targetColumnDecimalfraction; }
            set { _targetColumnDecimalfraction = value; }
        }

        /// <summary>
        /// 源列名
        /// </summary>
        public string SourceColumnName
        {
            get { return _sourceColumnName; }
            set { _sourceColumnName = value; }
        }
        /// <summary>
        /// 源列类型
        /// </summary>
        public string SourceColumnType
        {
            get { return _sourceColumnType; }
            set { _sourceColumnType = value; }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// Leaves every field as an empty string, for callers that set the properties one by one.
        /// </summary>
        public ColumnRelation()
        { }
        /// <summary>
        /// 构造函数，给目标列赋值
        /// </summary>
        /// <param name="targetColumnName">目标列名</param>
        public ColumnRelation(string targetColumnName)
        {
            // Only the target name is set; the source name, types, length, decimal places and
            // default stay empty.
            _targetColumnName = targetColumnName;
        }
    }
}
