/*
 * Color contracts for custom controls and forms. IMyControlColors provides base, border and
 * watermark colors and two GetColor overloads, one of which also takes a base color. IMyFormColors
 * extends it with caption and control-box colors for active and inactive states, with separate
 * hover and pressed colors for the close box.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Sky.Framework.UI
{
    public interface IMyControlColors
    {
        /// <summary>
        /// The watermark colors are read-only, but the base and border colors below can be set.
        /// </summary>
        Color WatermarkColorB { get; }
        Color WatermarkColorF { get; }
        Color BaseColor { get; set; }
        Color BorderOutColor { get; set; }
        Color BorderInnerColor { get; set; }
        Color GetColor(int a, int r, int g, int b);
        Color GetColor(Color colorBase, int a, int r, int g, int b);
    }

    public interface IMyFormColors:IMyControlColors
    {
        Color BackColor { get; set; }
        Color CaptionActive { get; }
        Color CaptionDeactive { get; }
        Color CaptionText { get; }
        Color ControlBoxActive { get; }
        Color ControlBoxDeactive { get; }
        Color ControlBoxHover { get; }
        Color ControlBoxPressed { get; }
        Color ControlBoxBorder { get; }
        Color ControlCloseBoxHover { get; }
        Color ControlCloseBoxPressed { get; }
    }
}
