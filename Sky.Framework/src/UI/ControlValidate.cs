/*
 * Input validation settings for controls. They consist of character constants used when filtering
 * key presses, eight pattern strings, and a minimum, maximum, precision, maximum length and input
 * data type, most of them read-only.
 */
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
    /// 输入值验证类
    /// </summary>
    public class ControlValidate
    {
		#region 字符定义
		
		internal const char CHAR_0 = '0';

		internal const char CHAR_1 = '1';

		internal const char CHAR_2 = '2';

		internal const char CHAR_9 = '9';

		/// <summary>
		/// Backspace and Enter arrive as key-press characters and usually have to pass through a
		/// digit-only filter.
		/// </summary>
		internal const char CHAR_BACK = '\b';

		internal const char CHAR_Minus = '-';

		internal const char CHAR_Dot = '.';

		/// <summary>
		/// CHAR_PASTE and CHAR_COPY are the control characters a text box receives as key presses
		/// for Ctrl+V and Ctrl+C.
		/// </summary>
		internal const char CHAR_PASTE = '\u0016';

		internal const char CHAR_COPY = '\u0003';

		internal const char CHAR_ENTER = '\r';
		
		
		#endregion
		
        string _pattern1;
        string _pattern2;
        string _pattern3;
        string _pattern4;
        string _pattern5;
        string _pattern6;
        string _pattern7;
        string _pattern8;
        
        decimal _minValue;
        decimal _maxValue;
        int _rigor;
        int _maxLength;
        InputDataType _dataType;
        /// <summary>
        /// 获取最小值
        /// </summary>
        public decimal MinValue
        {
            get;
        }
        /// <summary>
        /// 获取最大值
        /// </summary>
        public decimal MaxValue
        {
            get;
        }
        public int Rigor
        {
            get;
            set;
        }
        
        public int MaxLength
        {
            get;
        }
        
        public InputDataType DataType
        {
            get;
        }
        
        static ControlValidate()
        {
	        ElberexCopyRight.Startup();
        }
    }
}
