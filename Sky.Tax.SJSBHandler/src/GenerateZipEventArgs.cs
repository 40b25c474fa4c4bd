/*
 * Event data shared by the before and after zip events. The full zip path is fixed at
 * construction. Cancel starts false, and GenerateZip only reads it after the before event.
 */
using System;

using Sky.Tax.Factory;

namespace Sky.Tax.SJSBHandler
{
    public class GenerateZipEventArgs : EventArgs
    {
        #region Variable definition
        string _strZipFileFullName;
        bool _cancel;
        #endregion

        public GenerateZipEventArgs(string zipFileFullName)
        {
            _strZipFileFullName = zipFileFullName;
        }

        #region Public Property

        /// <summary>
        /// 获取是否继续执行打包报文
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        /// <summary>
        /// The full path that GenerateZip built and then writes to.
        /// </summary>
        public string ZipFileFullName { get { return _strZipFileFullName; } }
        #endregion
    }

    /// <summary>
    /// 打包报文前后引发的事件
    /// </summary>
    public delegate void GenerateZipEventHandler(object sender, GenerateZipEventArgs e);
}
