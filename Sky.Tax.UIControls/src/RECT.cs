/*
 * Rectangle stored as four integer edges, used in ComboBoxInfo for Win32 calls.
 */
namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 矩形窗体
    /// </summary>
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
