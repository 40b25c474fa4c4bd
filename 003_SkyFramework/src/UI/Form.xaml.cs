namespace Sky.Framework.UI
{
    /// <summary>
    /// Paint arguments for a window's background; the base class exposes the graphics and clip
    /// rectangle unchanged.
    /// </summary>
    public class FormBackgroundRenderEventArgs : System.Windows.Forms.PaintEventArgs
    {
        /// <summary>
        /// Runs once per AppDomain, before the first instance is built or a static member is used;
        /// if Startup throws, the type stays unusable and later uses throw
        /// TypeInitializationException.
        /// </summary>
        static FormBackgroundRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormBackgroundRenderEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }

    }

    /// <summary>
    /// Same shape as the background arguments, for the title bar.
    /// </summary>
    public class FormCaptionRenderEventArgs : System.Windows.Forms.PaintEventArgs
    {
        static FormCaptionRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormCaptionRenderEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }

    }

    /// <summary>
    /// Same shape, for the caption buttons.
    /// </summary>
    public class FormControlBoxRenderEventArgs : System.Windows.Forms.PaintEventArgs
    {
        static FormControlBoxRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormControlBoxRenderEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }

    }

    /// <summary>
    /// Same shape, for the border.
    /// </summary>
    public class FormBorderRenderEventArgs : System.Windows.Forms.PaintEventArgs
    {
        static FormBorderRenderEventArgs()
        {
            ElberexCopyRight.Startup();
        }

        public FormBorderRenderEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }
    }
}
