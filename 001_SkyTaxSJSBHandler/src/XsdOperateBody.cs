using System.Data;

using Sky.Tax.RunTime;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// 操作一个XSD严格有序模式文件
    /// </summary>
    internal class XsdOperateBody
    {
        #region Variables
        /// <summary>
        /// Xsd and ColAttrs return these fields directly, so changes made through them affect this
        /// instance.
        /// </summary>
        System.Data.DataSet _XSD;
        ColAttributeCollection _colAttr;
        #endregion

        #region PublicMethod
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
