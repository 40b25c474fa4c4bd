/*
 * Describes table columns from the system database's colsremark table. Fill loads one row's
 * definition and parses the type text through DefinedDataType; Literal renders a row's value for
 * the column as SQL text; ColsRemarkCollection finds columns by name and returns the primary key
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 列说明:系统库 colsremark 表中一列的定义(列名、标题、类型、必输、缺省值、校验表达式)
    /// </summary>
    public class ColsRemark
    {
        /// <summary>批次(PC)列的列名</summary>
        public const string COL_PC_DM = "pc";

        /// <summary>所属表名</summary>
        public string TableName { get; set; }

        /// <summary>列名</summary>
        public string Name { get; set; }

        /// <summary>标题</summary>
        public string Alias { get; set; }

        /// <summary>数据类型</summary>
        public DefinedDataType DataType { get; set; }

        /// <summary>是否主键</summary>
        public bool IsPrimary { get; set; }

        /// <summary>是否必须输入</summary>
        public bool IsMustInput { get; set; }

        /// <summary>是否在录入界面与列表中显示</summary>
        public bool Visible { get; set; }

        /// <summary>新增时的缺省值</summary>
        public string DefaultValue { get; set; }

        /// <summary>显示顺序</summary>
        public int SortIndex { get; set; }

        /// <summary>校验表达式(正则),空为不校验</summary>
        public string ValidateExpression { get; set; }

        /// <summary>校验表达式说明,校验失败时提示</summary>
        public string ValidateExpressionRemark { get; set; }

        /// <summary>
        /// 由 colsremark 的一行填充
        /// </summary>
        protected internal virtual void Fill(DataRow row)
        {
            // Table and column names are trimmed and lowercased, so later comparisons see a single
            // form.
            TableName = Convert.ToString(row["tablename"]).Trim().ToLowerInvariant();
            Name = Convert.ToString(row["name"]).Trim().ToLowerInvariant();
            // A null or blank alias falls back to the column name.
            Alias = row["alias"] == DBNull.Value || Convert.ToString(row["alias"]).Trim() == "" ? Name : Convert.ToString(row["alias"]).Trim();
            DataType = DefinedDataType.Parse(Convert.ToString(row["datatype"]));
            // Any non-zero flag means true; a DBNull in these integer columns throws
            // InvalidCastException.
            IsPrimary = Convert.ToInt32(row["isprimary"]) != 0;
            IsMustInput = Convert.ToInt32(row["ismustinput"]) != 0;
            Visible = Convert.ToInt32(row["visible"]) != 0;
            // Convert.ToString turns DBNull into an empty string here.
            DefaultValue = Convert.ToString(row["defaultvalue"]);
            SortIndex = Convert.ToInt32(row["sortindex"]);
            ValidateExpression = Convert.ToString(row["validateexpression"]);
            ValidateExpressionRemark = Convert.ToString(row["validateexpressionremark"]);
        }

        /// <summary>
        /// 指定行中本列的值写成 SQL 文字(字符加单引号,空为 null)
        /// </summary>
        public string Literal(DataRow row)
        {
            // The current version of a deleted row cannot be read, so its original value is used.
            object v = row.RowState == DataRowState.Deleted ? row[Name, DataRowVersion.Original] : row[Name];
            if (v == null || v == DBNull.Value)
                return "null";
            // Numbers are written unquoted in invariant culture, so 1234.5 stays 1234.5 under any
            // locale.
            if (v is int || v is long || v is decimal || v is double)
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            // Anything else is quoted with inner quotes doubled: it's becomes 'it''s'.
            return "'" + Convert.ToString(v, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }

        public override string ToString()
        {
            return Alias;
        }
    }

    /// <summary>
    /// 一个表的列说明集合,按显示顺序
    /// </summary>
    public class ColsRemarkCollection : List<ColsRemark>
    {
        /// <summary>按列名(不分大小写)取列说明,没有时为 null</summary>
        public ColsRemark this[string name]
        {
            // The first match wins when names differ only in case.
            get { return this.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>主键列;没有定义主键时为 null</summary>
        public ColsRemark Primary
        {
            // Only the first column is returned when several are marked as key.
            get { return this.Find(c => c.IsPrimary); }
        }
    }
}
