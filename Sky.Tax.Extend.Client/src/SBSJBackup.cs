/*
 * Public entry point that starts a background backup, passing the global connection string as the
 * source file to copy and the callback that receives the error text or null.
 */
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Framework;

namespace Sky.Tax.Extend.Client
{
    public static class SBSJBackup
    {
        static SBSJBackup()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 在后台把业务数据库备份到 targetFile,完成后在 owner 的线程上调用 callback(参数:出错信息,成功时为 null)
        /// </summary>
        public static void Backup(ContainerControl owner, string targetFile, System.Action<string> callback)
        {
            new SBSJBackupWorker(owner, callback).Start(TaxRunning.Global.GetGlobalConnectionString(), targetFile);
        }
    }
}
