/*
 * Event data for the handler delegate declared below: a handler sets Cancel to ask the raiser to
 * stop and can put a reason in ErrorMsg. GenerateSucceesEventArgs also derives from it.
 */
using System;

namespace Sky.Tax.SJSBHandler
{
    public class BeforeGenerateEventArgs : EventArgs
    {
        #region Define Variable
        bool _cancel;
        string _strErrMsg;
        #endregion

        #region Define Property
        /// <summary>
        /// Starts as false, because the field is never initialised.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        public string ErrorMsg
        {
            get { return _strErrMsg; }
            set { _strErrMsg = value; }
        }
        #endregion
    }

    /// <summary>
    /// 生成XML文件前引发的事件
    /// </summary>
    public delegate void GenerateEventHandler(object sender, BeforeGenerateEventArgs e);
}
