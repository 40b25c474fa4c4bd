/*
 * Builds the schema for a message body by reading body.xsd from the xsd folder under the
 * application base directory. It then appends to that schema's first table, as string element
 * columns, every column from the table's remark list that the schema lacks. Xsd and ColAttrs
 * expose the resulting DataSet and that column list.
 */
using System;
using System.Data;
using System.IO;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// 操作一个XSD严格有序模式文件
    /// </summary>
    internal class XsdOperateBody
    {
        #region Variables
        System.Data.DataSet _XSD;
        ColAttributeCollection _colAttr;
        #endregion

        /// <summary>
        /// 加载报文体架构(body.xsd),其后按申报表的列说明次序接上架构中没有的列
        /// </summary>
        public XsdOperateBody(string tableName)
        {
            _XSD = new DataSet();
            _XSD.ReadXmlSchema(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xsd", "body.xsd"));
            _colAttr = new ColAttributeCollection(TablesRemark.GetTableRemark(tableName));
            // Only the first table in the schema is extended.
            DataTable body = _XSD.Tables[0];
            foreach (ColAttribute col in _colAttr)
            {
                // DataColumnCollection.Contains matches names case-insensitively. Existing columns
                // keep their schema type and position, and new ones are appended in the list's
                // enumeration order.
                if (!body.Columns.Contains(col.Name))
                    body.Columns.Add(col.Name, typeof(string)).ColumnMapping = MappingType.Element;
            }
        }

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
