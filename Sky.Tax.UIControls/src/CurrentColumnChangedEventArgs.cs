/*
 * Carries the grid column that became current; the constructor sets it once and handlers can only
 * read it.
 */
using System;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 记录列表当前列改变事件之参数
    /// </summary>
    public class CurrentColumnChangedEventArgs : EventArgs
    {
        public CurrentColumnChangedEventArgs(DataGridViewColumn column)
        {
            Column = column;
        }

        /// <summary>
        /// 获取当前列
        /// </summary>
        public DataGridViewColumn Column
        {
            get;
            private set;
        }

        static CurrentColumnChangedEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }
}
