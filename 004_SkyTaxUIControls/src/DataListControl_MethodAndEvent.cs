using System;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Resource;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.UI.UserProfile;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI.STPrint;
using Sky.Tax.RunTime.UI.FormTemplet;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据列表控件(该控件将始终显示与其数据库的内容保持一致)
    /// </summary>
    public partial class DataListControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Private setter: only this control reports whether it is loading.
        /// </summary>
        public bool IsBusy
        {
            get;
            private set;
        }

        /// <summary>
        /// Empty handler; attaching it to an event has no effect.
        /// </summary>
        private void DataGridView_PopupMenu(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once before the first DataListControl is created.
        /// </summary>
        static DataListControl()
        {
            ElberexCopyRight.Startup();
        }
    }
}
