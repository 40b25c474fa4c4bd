using System;
using Sky.Tax.Factory;
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Framework;

namespace Sky.Tax.Extend.Client
{
    internal class SBSJBackupWorker
    {
        #region 常量

        /// <summary>
        /// 缓存数据备份时间字段的名称
        /// </summary>
        private const string STR_BACKUPTIME_COL = "backuptime";

        #endregion

        /// <summary>
        /// Owner control and callback supplied by the caller. The Guid tells concurrent workers
        /// apart.
        /// </summary>
        private ContainerControl ownerControl;
        private Delegate completedCallback;
        private Guid workerId;

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static SBSJBackupWorker()
        {
            ElberexCopyRight.Startup();
        }
    }
}
