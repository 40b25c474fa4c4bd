/*
 * A TextBox that filters keystrokes by data type and normalises letters when focus leaves. Each
 * key press builds a fresh ControlValidate from the current InputDataType, MinValue, MaxValue,
 * Rigor and MaxLength. Property changes therefore take effect on the next key, and the
 * ControlValidate property stays null until the first key press. On leave, the text is converted
 * according to LetterTransType, whose default turns full-width characters into half-width ones.
 */
using System.Windows.Forms;
using Sky.Tax.ValidateHandler;
using Sky.Framework;
using Sky.Framework.UI;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 自定义文本输入框
    /// </summary>
    public class MyTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// decimal.MinValue, so the default minimum imposes no lower bound.
        /// </summary>
        public static readonly decimal MIN_LIMIT = decimal.MinValue;
        /// <summary>
        /// decimal.MaxValue, so the default maximum imposes no upper bound.
        /// </summary>
        public static readonly decimal MAX_LIMIT =decimal.MaxValue;

        //TextBox控件的辅助器
        private ControlValidate ControlValidate_Value = null;

        /// <summary>
        /// 获取TextBox控件的辅助器
        /// </summary>
        public ControlValidate ControlValidate
        {
            get
            {
                return ControlValidate_Value;
            }
        }
	

        /// <summary>
        /// The setter discards the value and there is no getter through this type, so assigning
        /// ImeMode here leaves the base control's setting unchanged.
        /// </summary>
        public new ImeMode ImeMode
        {
            //设置中英文输入
            set { }
        }

        #region UI
      
       
	    //保存输入类型
        private InputDataType InputDataType_Value = InputDataType.All;

        /// <summary>
        /// 获取或设置控件的数据类型
        /// </summary>
        public InputDataType InputDataType
        {
            get
            {
                return InputDataType_Value;
            }
            // Takes effect at the next key press, because OnKeyPress reads it then; text already
            // typed is not rechecked.
            set
            {
                InputDataType_Value = value;
            }
        }

        //保存输入转换类型
        private LetterTransType LetterTransType_Value = LetterTransType.ToHalfAngle;

        /// <summary>
        /// 获取或设置控件的输入转换类型
        /// </summary>
        public LetterTransType LetterTransType
        {
            get
            {
                return LetterTransType_Value;
            }
            set
            {
                LetterTransType_Value = value;
            }
        }

        //保存表达式
        private string ValidateExpression_Value = "";
        /// <summary>
        /// 获取或设置一个表达式，该表达式用于判断控件里面的文本输入是否合法
        /// </summary>
        public string ValidateExpression
        {
            get
            {
                return ValidateExpression_Value;
            }
            set
            {
                ValidateExpression_Value = value;
            }
        }
	
        //保存表达式
        private string ValidateExpressionRemark_Value = "";
        /// <summary>
        /// 获取或设置表达式备注
        /// </summary>
        public string ValidateExpressionRemark
        {
            get
            {
                return ValidateExpressionRemark_Value;
            }
            set
            {
                ValidateExpressionRemark_Value = value;
            }
        }


        //控件输入最小值
        private decimal MinValue_Value = MIN_LIMIT;

        /// <summary>
        /// 获取或设置控件输入最小值
        /// </summary>
        public decimal MinValue
        {
            get
            {
                return MinValue_Value;
            }
            // Not compared with MaxValue; if MinValue exceeds MaxValue, every parsed number fails
            // ControlValidate.Validate.
            set
            {
                MinValue_Value = value;
            }
        }



        //控件输入最大值
        private decimal MaxValue_Value = MAX_LIMIT;

        /// <summary>
        /// 获取或设置控件输入最大值
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return MaxValue_Value;
            }
            set
            {
                MaxValue_Value = value;
            }
        }
	
        //控件输入严谨性
        private int Rigor_Value = 0;


        /// <summary>
        /// 获取或设置控件输入严谨性
        /// </summary>
        public int Rigor
        {
            get
            {
                // Rigor has its own field; it is not the base TextBox.MaxLength.
                return Rigor_Value;
            }
            set
            {
                // Passed on as the maximum number of decimal places: with Rigor 2, a NUMERIC or
                // MONEY box rejects a third decimal digit as it is typed.
                Rigor_Value = value;
            }
        }
        #endregion


        //金额格式
        private string MoneyFormat_Value = "";
        /// <summary>
        /// 获取或设置金额格式
        /// </summary>
        public string MoneyFormat
        {
            get
            {
                return MoneyFormat_Value;
            }
            set
            {
                MoneyFormat_Value = value;
            }
        }

        //是否按分组显示数字
        private bool displayComma_Value = false;
        /// <summary>
        /// 获取或设置是否按分组显示数字
        /// </summary>
        public bool NumberGroup
        {
            get
            {
                return displayComma_Value;
            }
            set
            {
                displayComma_Value = value;
            }
        }


        /// <summary>
        /// 重写输入框的值
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }


        /// <summary>
        /// 按键时按数据类型过滤输入
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Rebuilt on every key so the current limits apply; the previous helper is simply
            // replaced.
            ControlValidate_Value = new ControlValidate(InputDataType, MinValue, MaxValue, Rigor, MaxLength);
            // Read-only boxes skip filtering. A rejected key is marked Handled before
            // base.OnKeyPress, so the base control does not insert it. The base call still runs,
            // so KeyPress handlers see the event.
            if (!ReadOnly && !ControlValidate_Value.KeyPressAllowed(Text, SelectionStart, SelectionLength, e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 离开时按输入转换类型转换文本(大写、小写、全角转半角)
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
        {
            // Text is reassigned only when conversion changed it, which avoids an extra
            // TextChanged when nothing changed. Conversion runs before base.OnLeave, so Leave
            // handlers see the converted text.
            string text = TransLetter(Text, LetterTransType);
            if (text != Text)
                Text = text;
            base.OnLeave(e);
        }

        /// <summary>
        /// 按输入转换类型转换文本
        /// </summary>
        public static string TransLetter(string text, LetterTransType type)
        {
            // Upper and Lower use the invariant culture, so results do not depend on the user's
            // locale settings.
            switch (type)
            {
                case LetterTransType.Upper:
                    return text.ToUpperInvariant();
                case LetterTransType.Lower:
                    return text.ToLowerInvariant();
                case LetterTransType.ToHalfAngle:
                    char[] chars = text.ToCharArray();
                    for (int i = 0; i < chars.Length; i++)
                    {
                        // The ideographic space U+3000 becomes an ASCII space. Full-width U+FF01
                        // to U+FF5E shift down by 0xFEE0 to U+0021 to U+007E, so full-width A
                        // (U+FF21) becomes A (U+0041). Other characters, such as CJK text, are
                        // left as they are.
                        if (chars[i] == '\u3000')
                            chars[i] = ' ';
                        else if (chars[i] >= '\uFF01' && chars[i] <= '\uFF5E')
                            chars[i] = (char)(chars[i] - 0xFEE0);
                    }
                    return new string(chars);
                // Any other type returns the text unchanged.
                default:
                    return text;
            }
        }

        /// <summary>
        /// Runs once, before the first MyTextBox or TextBox is created.
        /// </summary>
        static MyTextBox()
        {
            ElberexCopyRight.Startup();
        }
    }

}
