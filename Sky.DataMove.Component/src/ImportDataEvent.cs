using System;

namespace Sky.DataMove.Component
{
    /// <summary>
    /// 导入数据事件
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">导入数据事件参数</param>
    public delegate void ImportProgressHandler(object sender, ImportProgressEventArgs e);

    /// <summary>
    /// 导入数据进度条事件参数
    /// </summary>
    public class ImportProgressEventArgs : System.EventArgs
    {
        /// <summary>
        /// The value is stored as given; this class applies no range check, so the raiser alone
        /// decides what scale it uses.
        /// </summary>
        private int _progress = 0;
        private string _tableName = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tablename">数据表</param>
        /// <param name="progress">进度条值</param>
        public ImportProgressEventArgs(string tablename, int progress)
        {
            _progress = progress;
            _tableName = tablename;
        }

        /// <summary>
        /// 进度条值
        /// </summary>
        public int Progress
        {
            get { return _progress; }
            set { _progress = value; }
        }

        /// <summary>
        /// 获取表名
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
    }
}
