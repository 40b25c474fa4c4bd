/*
 * Empty filler control that pads out the end of a row in a column layout. TabStop is off, so
 * keyboard focus skips it.
 */
using System.Windows.Forms;

namespace Sky.Tax.RunTime.UI
{
    /// <summary>
    /// 分组控件(FieldsControl)列布局中补齐一行末尾的空白控件
    /// </summary>
    public class BlankControl : Control
    {
        /// <summary>宽度小于此值的空白控件只是占位,不算可见的一格</summary>
        public const int MIN_WIDTH = 10;

        public BlankControl()
        {
            this.TabStop = false;
        }
    }
}
