/*
 * Corner bits 1, 2, 4 and 8 combine: Top 3 is TopLeft|TopRight, Left 5 is TopLeft|BottomLeft, and
 * All 15 is every corner.
 */
namespace Sky.Framework.UI
{
    /// <summary>
    /// lblCard 边框类型
    /// </summary>
    public enum BorderAngleStyleType
    {

        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        Top = 3,
        Bottom = 12,
        Left = 5,
        Right = 10,
        All = 15
    }
}
