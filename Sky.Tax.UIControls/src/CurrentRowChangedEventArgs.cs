/*
 * Carries the data row and the grid column, both fixed by the constructor. Row is the DataRow
 * object passed in, so handlers reach the record itself rather than a copy.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 记录列表当前记录改变事件之参数
    /// </summary>
    public class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(DataRow row, DataGridViewColumn column)
        {
            Row = row;
            Column = column;
        }

        /// <summary>
        /// 获取当前记录
        /// </summary>
        public DataRow Row
        {
            get;
            private set;
        }
        /// <summary>
        /// 获取当前列
        /// </summary>
        public DataGridViewColumn Column
        {
            get;
            private set;
        }

        static CurrentRowChangedEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }
}
