/*
 * Loads the message-head schema from head.xsd under the application base directory and builds a
 * column attribute list from its first table. Callers get the DataSet and matching column
 * descriptions together. Unlike the body loader, nothing is added to the schema, so the list
 * mirrors its columns.
 */
using Sky.Tax.RunTime;
using System;
using System.Data;
using System.IO;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// The constructor loads head.xsd and fills both members from it.
    /// </summary>
    internal class XsdOperateHead
    {
        #region Vairables Define
        System.Data.DataSet _XSD;
        ColAttributeCollection _colAttr;
        #endregion

        /// <summary>
        /// 加载程序目录下 xsd 文件夹中的报文头架构(head.xsd),字段属性为其各列
        /// </summary>
        public XsdOperateHead()
        {
            _XSD = new DataSet();
            _XSD.ReadXmlSchema(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xsd", "head.xsd"));
            _colAttr = new ColAttributeCollection();
            foreach (DataColumn column in _XSD.Tables[0].Columns)
            {
                // Alias repeats the column name, and SortIndex is the zero-based ordinal, so the
                // first column gets 0.
                _colAttr.Add(new ColAttribute { TableName = column.Table.TableName, Name = column.ColumnName, Alias = column.ColumnName, SortIndex = column.Ordinal });
            }
        }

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
