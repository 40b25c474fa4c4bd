/*
 * ComboBox carrying the validation settings of IMyInputControl: alias, input data type, letter
 * case conversion, a regular expression with its description, and a not-null flag. It also holds
 * the result and message of the last check. The properties only store values, and
 * OnValidateSucceed and OnValidateFaile are empty virtual hooks for subclasses to fill.
 */
using System.Windows.Forms;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 自定义下拉列表
	/// </summary>
	public class MyComboBox:ComboBox,IMyInputControl
	{
		string _alias;
		InputDataType _inputDataType;
		LetterTransType _letterTransType;
		string _validateExpression;
		string _validateExpressionRemark;
		ErrorType _validateResult;
		string _validateMessage;
		bool _notNull;
		
		/// <summary>
		/// Hides the base ImeMode with a set-only property whose setter ignores the value.
		/// Assignments through a MyComboBox reference leave the IME mode unchanged, while
		/// assignments through a ComboBox reference still reach the base property.
		/// </summary>
		public new ImeMode ImeMode {
            set
            {
            }
        }

		/// <summary>
		/// 获取或设置别名
		/// </summary>
        public string Alias { get; set; }
		
		/// <summary>
		/// 获取或设置输入数据类型
		/// </summary>
		public InputDataType InputDataType {
			get; set; 
		}

        /// <summary>
        /// 获取或设置输入字符的大小写转换方式
        /// </summary>
        public LetterTransType LetterTransType
        {
            get; set;
        }

        /// <summary>
        /// 获取或设置验证的正则表达式
        /// </summary>
        public string ValidateExpression
        {
            get; set;
        }
		/// <summary>
		/// 获取或设置正则表达式说明
		/// </summary>
		public string ValidateExpressionRemark {
			get; set;
		}
		/// <summary>
		/// 获取控件验证结果
		/// </summary>
		public ErrorType ValidateResult {
			get; set;
		}
		/// <summary>
		/// 获取验证提示信息
		/// </summary>
		public string ValidateMessage
		{
			get; set;
		}
		/// <summary>
		/// 获取或设置不能为空
		/// </summary>
		public bool NotNull {
			get; set;
		}
		protected virtual void OnValidateSucceed()
		{
			
		}
        protected virtual void OnValidateFaile(ErrorType result,string msg)
        {

        }
		
		
		static MyComboBox()
		{
			ElberexCopyRight.Startup();
			
		}
	}
	
}
