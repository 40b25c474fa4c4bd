/*
 * Contracts between a main window and the forms it opens. Forms are opened from an ISysPerm or a
 * Form instance, and each form holds its ISysPerm.
 */
using System.Windows.Forms;

namespace Sky.Framework.UI
{
    public interface IMainForm
    {
        /// <summary>
        /// 是否正在加载中
        /// </summary>
        bool IsLoading { get; }

        void ShowForm(ISysPerm perm);
        /// <summary>
        /// This overload adds two plain strings to the permission.
        /// </summary>
        void ShowForm(ISysPerm perm,string where,string currentRow);
        void ShowForm(Form form);
        void SetFormDisabled();
        void Close();
    }

    public interface IForm
    {
        ISysPerm Perm { get; set; }
        void ShowWaiting(string msg);
        void ShowMessage(string message);
    }
}
