/*
 * Event data for a header check box, reporting its Checked state. Cancel, inherited from
 * CancelEventArgs, is available for handlers to set.
 */
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
    /// 复选框状态改变事件参数
    /// </summary>
    public class DataGridViewCheckBoxHeaderCellEventArgs : System.ComponentModel.CancelEventArgs
    {
        bool _checked;
        public bool Checked
        {
            get;
        }

        static DataGridViewCheckBoxHeaderCellEventArgs()
        {
            ElberexCopyRight.Startup();

        }

    }
}
