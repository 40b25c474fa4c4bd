/*
 * Side bits 1, 2, 4 and 8; All 15 combines every side.
 */
namespace Sky.Framework.UI
{
    public enum BorderLineStyleType
    {
        None = 0,
        Top = 1,
        Right = 2,
        Bottom = 4,
        Left = 8,
        All = 15
    }
}
