/*
 * Copies a database file on a background thread, writes a row with the backup time into a
 * sbsj_backup table in the copy, and reports the outcome through a callback run on the owner
 * control's UI thread.
 */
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

        private ContainerControl ownerControl;
        /// <summary>
        /// Invoked with a single argument, the error message or null, so the delegate must accept
        /// one string parameter.
        /// </summary>
        private Delegate completedCallback;
        private Guid workerId;

        static SBSJBackupWorker()
        {
            ElberexCopyRight.Startup();
        }

        public SBSJBackupWorker(ContainerControl owner, Delegate callback)
        {
            ownerControl = owner;
            completedCallback = callback;
            // A new id for each worker becomes the id of the row written into the copy, so each
            // backup run adds a distinct row.
            workerId = Guid.NewGuid();
        }

        /// <summary>
        /// 在后台线程复制数据库文件,并在副本中记下备份时间(表 sbsj_backup 的 backuptime 列)
        /// </summary>
        public void Start(string sourceFile, string targetFile)
        {
            System.Threading.Thread thread = new System.Threading.Thread(delegate()
            {
                string error = null;
                try
                {
                    // An existing target file is overwritten; any failure here or in the SQL below
                    // skips the remaining steps and is reported as the exception message.
                    System.IO.File.Copy(sourceFile, targetFile, true);
                    SqliteHelper copy = new SqliteHelper(targetFile);
                    // The copy may already contain this table when the source database has it, so
                    // "if not exists" avoids an error.
                    copy.ExecuteNonQuery("create table if not exists sbsj_backup (id varchar(40), " + STR_BACKUPTIME_COL + " varchar(20))");
                    copy.ExecuteNonQuery("insert into sbsj_backup (id, " + STR_BACKUPTIME_COL + ") values (@id, @time)",
                        new System.Data.SQLite.SQLiteParameter("@id", workerId.ToString()), new System.Data.SQLite.SQLiteParameter("@time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                // Runs after the try block, so it is reached on both success and failure;
                // BeginInvoke queues the callback on ownerControl's thread and returns without
                // waiting.
                ownerControl.BeginInvoke(completedCallback, new object[] { error });
            });
            // A background thread does not keep the process alive, so an unfinished copy is
            // abandoned when the application exits.
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
