/*
 * Interface exposing a form's read-only data state from the UI controls library.
 */
using Sky.Tax.UIControls;
using Sky.Tax.Model;

namespace Sky.Tax.Client
{
    public interface IFrmDataView
    {
        Sky.Tax.UIControls.DataStateType DataState { get; }
    }
}
