/*
 * Holds the colour scheme shared by all input controls as static values. Five of them (input,
 * must-input, focus, text and disabled) are replaced together through SetInputColors, and the rest
 * are readonly and fixed. TextBox and ComboBox copy InputControl, InputControlMustInput or
 * InputControlDisabled into their BackColor at the moment their flags are set. Because Color is a
 * value type, a later SetInputColors call only affects controls whose flags are set afterwards.
 */
using System.Drawing;
using System.Collections;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 控件背景色
    /// </summary>
    public class ContrlBackColor
    {
    
        /// <summary>
        /// 输入控件文本颜色
        /// </summary>
        private static Color InputControlText_Value = Color.Gainsboro;
        /// <summary>
        /// 获取输入控件文本颜色
        /// </summary>
        public static Color InputControlText
        {
            get
            {
                return ContrlBackColor.InputControlText_Value;
            }

        }


        /// <summary>
        /// 输入控件获取焦点时的颜色
        /// </summary>
        private static Color InputControlFocus_Value = Color.LightYellow;
        /// <summary>
        /// 获取输入控件获取焦点时的颜色
        /// </summary>
        public static Color InputControlFocus
        {
            // LightYellow by default; replaced by the focus argument of SetInputColors.
            get
            {
                return ContrlBackColor.InputControlFocus_Value;
            }


        }



        /// <summary>
        /// 用户定义的必须输入的输入控件的默认背景色
        /// </summary>
        private static Color InputControlMustInput_Value = Color.LightPink;

        /// <summary>
        /// 获取用户定义的必须输入的输入控件的默认背景色
        /// </summary>
        public static Color InputControlMustInput
        {
            // LightPink by default; the IsMustInput setters read it at the moment they run.
            get
            {
                return ContrlBackColor.InputControlMustInput_Value;
            }

        }


        /// <summary>
        /// 用户默认的输入控件的默认背景色
        /// </summary>
        private static readonly Color InputControlEnabled_Value = Color.White;

        /// <summary>
        /// 获取用户默认的输入控件的默认背景色
        /// </summary>
        public static Color InputControlEnabled
        {
            // Fixed at White and not touched by SetInputColors, so it can differ from InputControl
            // once another scheme has been loaded.
            get
            {
                return ContrlBackColor.InputControlEnabled_Value;
            }

        }

        /// <summary>
        /// 用户定义的禁止输入控件的默认背景色
        /// </summary>
        private static Color InputControlDisabled_Value = Color.Gainsboro;

        /// <summary>
        /// 获取用户定义的禁止输入控件的背景默认色
        /// </summary>
        public static Color InputControlDisabled
        {
            // Defaults to Gainsboro, the same as InputControlText's default.
            get { return ContrlBackColor.InputControlDisabled_Value; }

        }

        /// <summary>
        /// 用户定义的控件背景色
        /// </summary>
        private static readonly Color Splitter_BackColor_Value = Color.FromArgb(0xf0, 0xf0, 0xf0);

        /// <summary>
        /// 获取用户定义的控件背景色
        /// </summary>
        public static Color Splitter_BackColor
        {
            get
            {
                return ContrlBackColor.Splitter_BackColor_Value;
            }

        }

        /// <summary>
        /// 用户定义的表格的背景色
        /// </summary>
        private static readonly Color DataGridView_BackColor_Value = Color.FromArgb(0x0F, 0x46, 0xA0);
        /// <summary>
        /// 获取用户定义的表格的背景色
        /// </summary>
        public static Color DataGridView_BackColor
        {
            get
            {
                // Readonly, and SetInputColors leaves it unchanged.
                return DataGridView_BackColor_Value;
            }

        }


        /// <summary>
        /// 用户定义的输入控件的背景色
        /// </summary>
        private static Color InputControl_Value = Color.White;
        /// <summary>
        /// 获取用户定义的输入控件的背景色
        /// </summary>
        public static Color InputControl
        {
            // InputControl and InputControlEnabled are both White; the input controls' setters use
            // InputControl.
            get
            {
                return InputControl_Value;
            }

        }

        /// <summary>
        /// 用户定义的非输入控件的背景色
        /// </summary>
        private static readonly Color NotInputControl_Value = Color.DarkGray;

        /// <summary>
        /// 获取用户定义的非输入控件的背景色
        /// </summary>
        public static Color NotInputControl
        {
            get
            {
                return NotInputControl_Value;
            }

        }



        /// <summary>
        /// 透明色
        /// </summary>
        private static Color TransParentColor_Value = Color.FromArgb(0, 255, 255, 255);

        /// <summary>
        /// 获取透明色
        /// </summary>
        private static Color TransParentColor
        {
            // An alpha of 0 makes this colour fully transparent whatever its RGB parts are. The
            // property is private, so only this class can use it.
            get { return TransParentColor_Value; }

        }



        /// <summary>
        /// 设置输入控件的颜色(界面风格 frmStyle 保存或程序启动时读入的设置):
        /// 可编辑、必须输入、获得焦点、文本与禁止输入
        /// </summary>
        public static void SetInputColors(Color enable, Color mustInput, Color focus, Color text, Color disabled)
        {
            // Replaces the five mutable colours in one call without checking them. Controls keep
            // the BackColor already assigned to them.
            InputControl_Value = enable;
            InputControlMustInput_Value = mustInput;
            InputControlFocus_Value = focus;
            InputControlText_Value = text;
            InputControlDisabled_Value = disabled;
        }

        #region 控件背景色列表

        //预定义的背景色列表
        private static Hashtable _backColorCollection;

        #endregion


        /// <summary>
        /// Runs once, before the first use of any static member, so the Startup call precedes every
        /// colour getter.
        /// </summary>
        static ContrlBackColor()
        {
            ElberexCopyRight.Startup();
        }
    }
}
