/*
 * A framework splitter extended with designer-visible options: the control to collapse, a 3D
 * border style, a visual style, a background flag and a colour. The members here only store these
 * values, and Collapsed starts false.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Sky.Tax.UIControls
{
    [ToolboxBitmap(typeof(Splitter)), Designer(typeof(CollapsibleSplitterDesigner))]
    public class Splitter : System.Windows.Forms.Splitter
    {
        // Fields
        private bool Collapsed = false;
        private Color LoosedColor = Color.FromArgb(0x7a, 0x96, 0xdf);
        private Control _controlToHide;
        private System.Drawing.Rectangle _ctrlRect;
        private VisualStyles _vStyle = VisualStyles.XP;
        private Border3DStyle borderStyle3d = Border3DStyle.Flat;
        private bool parentResized = false;

        static Splitter()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// DefaultValue, Bindable and Description shape only the designer and the property grid,
        /// not runtime behaviour.
        /// </summary>
        [Category("Collapsing Options"), DefaultValue(""), Bindable(true), Description("The System.Windows.Forms.Control that the splitter will collapse")]
        public Control ControlToHide
        {
            get
            {
                return this._controlToHide;
            }
            set
            {
                // Only stores the target; nothing in these members collapses or restores it.
                this._controlToHide = value;
            }
        }

        [Category("Collapsing Options"), DefaultValue("System.Windows.Forms.Border3DStyle.Flat"), Description("An optional border style to paint on the control. Set to Flat for no border"), Bindable(true)]
        public Border3DStyle BorderStyle3D
        {
            get
            {
                return this.borderStyle3d;
            }
            set
            {
                // Assigns only when the value changes and does nothing else, so this setter
                // requests no repaint.
                if (this.borderStyle3d != value)
                {
                    this.borderStyle3d = value;
                }
            }
        }

        public Color BackColor { get; set; }


        public bool AllowUserToSetBackGround { get; set; }

        [Category("Collapsing Options"), Bindable(true), Description("The visual style that will be painted on the control"), DefaultValue("VisualStyles.XP")]
        public VisualStyles VisualStyle
        {
            get
            {
                return this._vStyle;
            }
            set
            {
                this._vStyle = value;
            }
        }
    }

    
}
