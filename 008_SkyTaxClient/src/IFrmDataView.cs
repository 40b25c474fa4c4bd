using Sky.Tax.UIControls;
using Sky.Tax.Model;
using Sky.Tax.Client.WinCode.UIControl;

namespace Sky.Tax.Client
{
    /// <summary>
    /// Lets callers read a form's edit state without knowing its concrete type.
    /// </summary>
    public interface IFrmDataView
    {
        Sky.Tax.UIControls.DataStateType DataState { get; }
    }
}
