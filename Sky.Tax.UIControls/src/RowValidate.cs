/*
 * Two checks run on a data row. RowValidate converts each column's entered text using that
 * column's definition, writes the result into the row and then checks required columns.
 * RowLogicValidate asks the table definition which key columns repeat. Both add messages to the
 * caller's list and return true only when they added none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据行的列校验:把各列输入的文本按列定义转换为值写入行,
    /// 检查必输与数据类型,不合的列给出提示信息
    /// </summary>
    public class RowValidate
    {
        private readonly ColsRemarkCollection _cols;

        public RowValidate(ColsRemarkCollection cols)
        {
            _cols = cols;
        }

        /// <summary>
        /// texts 中的列按类型转换后写入 row;再检查行中每个必输列已有值。
        /// 有不合的列时返回 false,msgs 中为各列的提示信息
        /// </summary>
        public bool Fill(DataRow row, IDictionary<string, string> texts, List<string> msgs)
        {
            // Counting the messages already present lets the caller pass a list that has earlier
            // entries; success means this call added nothing.
            int count = msgs.Count;
            foreach (ColsRemark col in _cols)
            {
                // Defined columns that the row's table lacks are skipped, so one definition set
                // can serve a table with fewer columns.
                if (!row.Table.Columns.Contains(col.Name))
                    continue;
                string text;
                if (texts.TryGetValue(col.Name, out text))
                {
                    object value;
                    string error;
                    if (col.DataType.TryConvert(text, out value, out error))
                        row[col.Name] = value;
                    else
                        msgs.Add(col.Alias + error);
                }
                // The required check reads the row, not the text, so it also catches a column
                // absent from texts that was already blank; a failed conversion leaves the old
                // value, so an empty old value gives both a type message and a required message
                // for one column.
                if (col.IsMustInput && (row[col.Name] == DBNull.Value || Convert.ToString(row[col.Name]).Trim().Length == 0))
                    msgs.Add(col.Alias + "不能为空");
            }
            return msgs.Count == count;
        }
    }

    /// <summary>
    /// 数据行的逻辑校验:主键列(colsremark.isprimary)的值组合在表中不得重复
    /// </summary>
    public class RowLogicValidate
    {
        private readonly TablesBasic _table;

        internal RowLogicValidate(TablesBasic table)
        {
            _table = table;
        }

        public bool Validate(DataRow row, List<string> msgs)
        {
            List<ColsRemark> keys = _table.DuplicateKeys(row);
            if (keys.Count == 0)
                return true;
            // For example, repeating keys with aliases A and B give the single message A、B重复.
            msgs.Add(string.Join("、", keys.ConvertAll(k => k.Alias).ToArray()) + "重复");
            return false;
        }
    }
}
