/*
 * Checks input for the text controls in two stages. KeyPressAllowed decides, per keystroke,
 * whether the text after the key would still fit a pattern chosen by the data type. Validate then
 * checks the finished text against the range and the number of decimal places. Type, limits,
 * decimal places and length are captured at construction, and the patterns are built then too, so
 * a later change to Rigor does not alter the decimal-place pattern.
 */
using Sky.Framework.UI;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 输入控件的校验辅助器
    /// </summary>
    public class ControlValidate
    {
        internal const char CHAR_0 = '0';
        internal const char CHAR_1 = '1';
        internal const char CHAR_2 = '2';
        internal const char CHAR_9 = '9';
        internal const char CHAR_BACK = '\b';
        internal const char CHAR_Minus = '-';
        internal const char CHAR_Dot = '.';
        internal const char CHAR_PASTE = '\u0016';
        internal const char CHAR_COPY = '\u0003';
        internal const char CHAR_ENTER = '\r';

        private string intPattern;
        private string numericPattern;
        private string yyyymmPattern;
        private string numberStringPattern;
        private string pattern5;
        private string pattern6;
        private string pattern7;
        private string pattern8;

        //控件输入最小值
        private decimal MinValue_Value;
        //控件输入最大值
        private decimal MaxValue_Value;
        //控件输入严谨性
        private int Rigor_Value;
        //控件输入最大长度
        private int MaxLength_Value;
        //控件的数据类型
        private InputDataType DataType_Value;

        /// <summary>
        /// 按输入控件当前的类型、范围、小数位数与长度建立校验辅助器
        /// </summary>
        public ControlValidate(InputDataType dataType, decimal minValue, decimal maxValue, int rigor, int maxLength)
        {
            DataType_Value = dataType;
            MinValue_Value = minValue;
            MaxValue_Value = maxValue;
            Rigor_Value = rigor;
            MaxLength_Value = maxLength;
            intPattern = "^-?[0-9]*$";
            // With rigor 2 this is ^-?[0-9]*(\.[0-9]{0,2})?$, so 12.34 fits and 12.345 does not.
            // With rigor 0, any number of decimals is accepted.
            numericPattern = rigor > 0 ? "^-?[0-9]*(\\.[0-9]{0," + rigor + "})?$" : "^-?[0-9]*(\\.[0-9]*)?$";
            // Allows at most six digits and nothing else; the month itself is not checked here.
            yyyymmPattern = "^[0-9]{0,6}$";
            numberStringPattern = "^[0-9]*$";
        }

        /// <summary>
        /// 按键输入过滤:控制键(退格、回车、复制、粘贴)总是允许,
        /// 其余按键只在输入后的文本仍合本类型时允许
        /// </summary>
        public bool KeyPressAllowed(string text, int selectionStart, int selectionLength, char key)
        {
            // Backspace, Enter, Ctrl+V, Ctrl+C and any other control character pass without
            // pattern checks, so editing keys always work.
            if (key == CHAR_BACK || key == CHAR_ENTER || key == CHAR_PASTE || key == CHAR_COPY || char.IsControl(key))
                return true;
            // Builds the text as it would look after the key replaces the selection: text 12.3
            // with the caret at 4 and key 4 gives 12.34. Pasted text arrives as Ctrl+V and is not
            // checked here.
            string result = text.Remove(selectionStart, selectionLength).Insert(selectionStart, key.ToString());
            switch (DataType_Value)
            {
                case InputDataType.INT:
                    return System.Text.RegularExpressions.Regex.IsMatch(result, intPattern);
                case InputDataType.NUMERIC:
                case InputDataType.MONEY:
                    return System.Text.RegularExpressions.Regex.IsMatch(result, numericPattern);
                case InputDataType.YYYYMM:
                    return System.Text.RegularExpressions.Regex.IsMatch(result, yyyymmPattern);
                case InputDataType.NUMBERSTRING:
                    return System.Text.RegularExpressions.Regex.IsMatch(result, numberStringPattern);
                // Other types, including All, accept any key.
                default:
                    return true;
            }
        }

        /// <summary>
        /// 数值类型的范围与小数位数校验;不合时 error 为原因
        /// </summary>
        public bool Validate(string text, out string error)
        {
            error = null;
            decimal d;
            // Empty text, non-numeric types, and text that does not parse as an invariant-culture
            // number all pass. Only parsed INT, NUMERIC and MONEY values are checked further.
            if (text.Length == 0 || (DataType_Value != InputDataType.INT && DataType_Value != InputDataType.NUMERIC && DataType_Value != InputDataType.MONEY)
                || !decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d))
                return true;
            // With MinValue 0 and MaxValue 100, text 120 fails with the range message; the bounds
            // themselves are allowed.
            if (d < MinValue_Value || d > MaxValue_Value)
            {
                error = "应在" + MinValue_Value + "与" + MaxValue_Value + "之间";
                return false;
            }
            // Rounding changes the value only when it has too many decimals. With Rigor 2, 1.234
            // rounds to 1.23 and fails, while 1.230 equals 1.23 and passes.
            if (Rigor_Value > 0 && decimal.Round(d, Rigor_Value) != d)
            {
                error = "小数位数不能超过" + Rigor_Value + "位";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取控件输入最小值
        /// </summary>
        public decimal MinValue
        {
            get
            {
                return MinValue_Value;
            }
        }

        /// <summary>
        /// 获取控件输入最大值
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return MaxValue_Value;
            }
        }

        /// <summary>
        /// 获取或设置控件输入严谨性
        /// </summary>
        public int Rigor
        {
            get
            {
                return Rigor_Value;
            }
            set
            {
                Rigor_Value = value;
            }
        }

        /// <summary>
        /// 获取控件输入最大长度
        /// </summary>
        public int MaxLength
        {
            get
            {
                return MaxLength_Value;
            }
        }

        /// <summary>
        /// 获取控件的数据类型
        /// </summary>
        public InputDataType DataType
        {
            get
            {
                return DataType_Value;
            }
        }

        static ControlValidate()
        {
            ElberexCopyRight.Startup();
        }
    }
}
