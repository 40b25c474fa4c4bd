/*
 * Carries one database upgrade progress report to listeners; the values start as empty strings and
 * zero and are set freely by the sender, with no range check on Progress.
 */
using System;

namespace Sky.UpdateService.DataBase
{
    public delegate void UpdateProgessEventHandler(object sender, UpdateProgessEventArgs e);

    /// <summary>
    /// 数据库升级进度：Key 为升级项编号，Msg 为说明，Progress 为百分比 0-100。
    /// </summary>
    public class UpdateProgessEventArgs : EventArgs
    {
        private string key = "";
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        private string msg = "";
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        private int progress = 0;
        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }
    }
}
