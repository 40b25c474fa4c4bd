using Sky.Framework.UI;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 输入控件的校验辅助器
    /// </summary>
    public class ControlValidate
    {
        /// <summary>
        /// Key characters compared against KeyPress input; '\b' is backspace, '\r' is Enter.
        /// </summary>
        internal const char CHAR_0 = '0';
        internal const char CHAR_1 = '1';
        internal const char CHAR_2 = '2';
        internal const char CHAR_9 = '9';
        internal const char CHAR_BACK = '\b';
        internal const char CHAR_Minus = '-';
        internal const char CHAR_Dot = '.';
        /// <summary>
        /// Ctrl+V arrives as the control character 0x16 and Ctrl+C as 0x03, so paste and copy must
        /// be recognised by these values rather than printable letters.
        /// </summary>
        internal const char CHAR_PASTE = '\u0016';
        internal const char CHAR_COPY = '\u0003';
        internal const char CHAR_ENTER = '\r';

        private string pattern1;
        private string pattern2;
        private string pattern3;
        private string pattern4;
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
        /// 获取控件输入最小值
        /// </summary>
        public decimal MinValue
        {
            // Only readable here; the limits are fixed when the helper is filled, not through this
            // property.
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
            // Rigor is the one setting that can be changed after creation.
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

        /// <summary>
        /// Runs once per process before the first ControlValidate is used.
        /// </summary>
        static ControlValidate()
        {
            ElberexCopyRight.Startup();
        }
    }
}
