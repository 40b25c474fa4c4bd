/*
 * Holds one table's column attributes, filled by casting each ColsRemark of a TablesRemark to
 * ColAttribute in the order its Cols yields them.
 */
using System;
using System.Collections.Generic;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.RunTime
{
    /// <summary>一个表的列属性集合,按显示顺序</summary>
    public class ColAttributeCollection : List<ColAttribute>
    {
        public ColAttributeCollection()
        {
        }

        /// <summary>取表说明中的全部列</summary>
        public ColAttributeCollection(TablesRemark table)
        {
            foreach (ColsRemark c in table.Cols)
                this.Add((ColAttribute)c);
        }

        /// <summary>按列名(不分大小写)取列属性,没有时为 null</summary>
        public ColAttribute this[string name]
        {
            // Find returns the first match, so of two names differing only in case the earlier one
            // wins.
            get { return this.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}
