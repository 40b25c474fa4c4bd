/*
 * Enumerations that name a custom form's caption buttons and the mouse states of buttons and
 * controls.
 */
namespace Sky.Framework.UI
{
    public enum ControlBoxType
    {
        None,
        MinimizeBox,
        MaximizeBox,

        CloseBox,
    }
    public enum ControlBoxStateType
    {
        Normal,
        Hover,
        Pressed,
        PressedLeave,
    }
    public enum ControlStateType
    {
        Normal,
        Hover,
        Pressed,
    }
}
