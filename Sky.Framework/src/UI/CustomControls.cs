/*
 * Four paint-event argument types, one each for a custom form's background, caption, control box
 * and border. Each one passes its Graphics and clip rectangle straight to PaintEventArgs and adds
 * no members of its own. Its static constructor calls a shared Startup routine before the type is
 * first used.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Sky.Framework.UI
{
    public class FormBackgroundRenderEventArgs : PaintEventArgs
    {
        /// <summary>
        /// A static constructor runs once per type, so Startup can run up to four times, once for
        /// each of these argument types that gets used.
        /// </summary>
        static FormBackgroundRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormBackgroundRenderEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }
    }
    public class FormCaptionRenderEventArgs : PaintEventArgs
    {
        static FormCaptionRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormCaptionRenderEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }
    }
    public class FormControlBoxRenderEventArgs : PaintEventArgs
    {
        static FormControlBoxRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormControlBoxRenderEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }
    }
    public class FormBorderRenderEventArgs : PaintEventArgs
    {
        static FormBorderRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormBorderRenderEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }
    }
}
