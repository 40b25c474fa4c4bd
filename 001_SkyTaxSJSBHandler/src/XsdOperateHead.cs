using Sky.Tax.RunTime;
using System.Data;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// Both members stay null until something assigns them; callers should check before use.
    /// </summary>
    internal class XsdOperateHead
    {
        #region Vairables Define
        /// <summary>
        /// Holds the loaded schema; Xsd returns this same DataSet, not a copy.
        /// </summary>
        System.Data.DataSet _XSD;
        ColAttributeCollection _colAttr;
        #endregion

        #region Public Method
        /// <summary>
        ///  已加载XML文件架构信息
        /// </summary>
        public DataSet Xsd { get { return _XSD; } }

        /// <summary>
        /// 已加载字段属性集合
        /// </summary>
        public ColAttributeCollection ColAttrs { get { return _colAttr; } }
        #endregion
    }
}
