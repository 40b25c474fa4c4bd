/*
 * Event data for GeneratePDFEventHandler subscribers. The constructor fixes a list, a save path
 * and a table name, and these are read-only afterwards. Cancel stays writable so that a handler
 * can report back whether to go on.
 */
using System;
using System.Collections.Generic;

namespace Sky.Tax.SJSBHandler
{
    public class GeneraPDFEventArgs : EventArgs
    {
        #region Variable Definition
        bool _cancel;
        List<string> _listLimit;
        string _savePath;
        string _tableName;
        #endregion

        /// <summary>
        /// The list is kept by reference, so the caller and any handler see the same list instance
        /// through ListLimit.
        /// </summary>
        public GeneraPDFEventArgs(List<string> listLimit, string savePath, string tableName)
        {
            _listLimit = listLimit;
            _savePath = savePath;
            _tableName = tableName;
        }

        #region Public Property
        /// <summary>
        /// 获取是否继续执行压缩影像文件
        /// </summary>
        public bool Cancel
        {
            // Defaults to false until a handler sets it.
            get { return _cancel; }
            set { _cancel = value; }
        }
        /// <summary>
        /// 压缩影像文件总数限制
        /// </summary>
        public List<string> ListLimit { get { return _listLimit; } }
        /// <summary>
        /// 压缩影像文件保存路径
        /// </summary>
        public string SavePath { get { return _savePath; } }
        /// <summary>
        /// 当前压缩影像文件的所在XML文件主表名称
        /// </summary>
        public string TableName { get { return _tableName; } }
        #endregion
    }

    /// <summary>
    /// 压缩影像文件前引发的事件
    /// </summary>
    public delegate void GeneratePDFEventHandler(object sender, GeneraPDFEventArgs e);
}
