/*
 * Parses a column's type text into a name, length, scale and input type, then checks entered text
 * and converts it to the stored value. Parse splits off an optional parenthesized length and scale
 * and picks the input type by name; TryConvert follows that input type and returns a typed value
 * or an error message instead of throwing.
 */
using System;
using System.Globalization;
using Sky.Framework.UI;

namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 列定义的数据类型(如 varchar(20)、int、numeric(18,2)、money、date、yyyymm),
    /// 负责把输入的文本转换为数据库的值
    /// </summary>
    public class DefinedDataType
    {
        /// <summary>类型名(小写,不含长度)</summary>
        public string Name { get; private set; }

        /// <summary>字符的最大长度或数值的总位数,0 表示不限</summary>
        public int Length { get; private set; }

        /// <summary>小数位数</summary>
        public int Scale { get; private set; }

        /// <summary>对应的输入控件数据类型</summary>
        public InputDataType InputDataType { get; private set; }

        /// <summary>
        /// 由列定义中的类型文本得到类型,空文本为不限长的字符
        /// </summary>
        public static DefinedDataType Parse(string text)
        {
            DefinedDataType t = new DefinedDataType();
            text = (text ?? "").Trim().ToLowerInvariant();
            // For 'Numeric(18, 2)' the lowered text splits at '(' into the name numeric, Length 18
            // and Scale 2.
            int p = text.IndexOf('(');
            t.Name = p < 0 ? text : text.Substring(0, p).Trim();
            if (p >= 0)
            {
                string[] parts = text.Substring(p + 1).TrimEnd(')').Split(',');
                // A non-integer inside the parentheses, such as max, makes int.Parse throw
                // FormatException.
                t.Length = int.Parse(parts[0].Trim());
                if (parts.Length > 1)
                    t.Scale = int.Parse(parts[1].Trim());
            }
            switch (t.Name)
            {
                case "int":
                case "integer":
                    t.InputDataType = InputDataType.INT;
                    break;
                case "numeric":
                case "decimal":
                    t.InputDataType = InputDataType.NUMERIC;
                    break;
                case "money":
                    t.InputDataType = InputDataType.MONEY;
                    // money without a given scale gets 2 decimals.
                    if (t.Scale == 0) t.Scale = 2;
                    break;
                case "date":
                case "datetime":
                    t.InputDataType = InputDataType.DAIETIME;
                    break;
                case "yyyymm":
                    t.InputDataType = InputDataType.YYYYMM;
                    // yyyymm always gets Length 6, overriding any given length.
                    t.Length = 6;
                    break;
                case "numberstring":
                    t.InputDataType = InputDataType.NUMBERSTRING;
                    break;
                // Unknown names, including empty text, become strings; without parentheses Length
                // stays 0, meaning unlimited.
                default:
                    t.InputDataType = InputDataType.STRING;
                    break;
            }
            return t;
        }

        /// <summary>
        /// 把输入文本转换为数据库的值;空文本为 DBNull。
        /// 文本不合本类型时返回 false,error 为原因
        /// </summary>
        public bool TryConvert(string text, out object value, out string error)
        {
            value = DBNull.Value;
            error = null;
            text = (text ?? "").Trim();
            if (text.Length == 0)
                return true;
            switch (InputDataType)
            {
                case InputDataType.INT:
                    int i;
                    // Only a leading sign is allowed: '+5' parses, while '1,000', '1.0' and values
                    // outside the int range fail.
                    if (!int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i))
                    {
                        error = "应为整数";
                        return false;
                    }
                    value = i;
                    return true;
                case InputDataType.NUMERIC:
                case InputDataType.MONEY:
                    decimal d;
                    // Invariant culture with thousands separators, so '1,234.50' gives 1234.50;
                    // exponents are rejected.
                    if (!decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d))
                    {
                        error = "应为数值";
                        return false;
                    }
                    // Rounding must not change the value: with Scale 2, 1.235 rounds to 1.24 and
                    // fails, while 1.230 equals 1.23 and passes.
                    if (decimal.Round(d, Scale) != d)
                    {
                        error = "小数位数不能超过" + Scale + "位";
                        return false;
                    }
                    // Counts the integer digits of the absolute value: for numeric(5,2), 1234.5
                    // has 4 digits against 3 allowed and fails; Length 0 skips the check.
                    if (Length > 0 && Math.Truncate(Math.Abs(d)).ToString(CultureInfo.InvariantCulture).Length > Length - Scale)
                    {
                        error = "整数位数不能超过" + (Length - Scale) + "位";
                        return false;
                    }
                    value = d;
                    return true;
                case InputDataType.DAIETIME:
                    DateTime dt;
                    if (!DateTime.TryParseExact(text, new string[] { "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    {
                        error = "应为日期(yyyy-MM-dd)";
                        return false;
                    }
                    // Any time part is dropped, and the value is stored as text in yyyy-MM-dd
                    // form.
                    value = dt.ToString("yyyy-MM-dd");
                    return true;
                case InputDataType.YYYYMM:
                    DateTime ym;
                    // The text must parse as yyyyMM, so a month of 13 fails; the original text is
                    // stored.
                    if (!DateTime.TryParseExact(text, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out ym))
                    {
                        error = "应为年月(yyyyMM)";
                        return false;
                    }
                    value = text;
                    return true;
                case InputDataType.NUMBERSTRING:
                    foreach (char c in text)
                    {
                        // Only ASCII digits pass; the text then falls through to the length check.
                        if (c < '0' || c > '9')
                        {
                            error = "只能输入数字";
                            return false;
                        }
                    }
                    break;
            }
            // Reached only by string and digit-string types, since the others return above; length
            // counts UTF-16 characters, so varchar(4) rejects 'abcde'.
            if (Length > 0 && text.Length > Length)
            {
                error = "长度不能超过" + Length + "位";
                return false;
            }
            value = text;
            return true;
        }
    }
}
