/*
 * Upgrades a SQL Server database in place. Backup, reset and clear do nothing, so the base Execute
 * runs each statement directly on the database named by the connection string. Existence means a
 * successful connection test.
 */
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.UpdateService.DataBase
{
    public class SqlServer : DBBase
    {
        public SqlServer(string connectionStr)
        {
            iHelper = new MSSqlHelper(connectionStr);
            DbType = DatabaseType.MSSqlServer;
        }

        public override void BackupDB()
        {
        }
        public override bool DBExists()
        {
            string strMsg = "";
            return iHelper.TestingConnection(ref strMsg);
        }

        public override void ResetDB()
        {
        }
        public override void Clear()
        {
        }

        public static string GetDBVersion(string connectionStr, ref string errInfo)
        {
            // Falls back to 1.0 when the connection test fails.
            string v = "1.0";
            MSSqlHelper sHelper = new MSSqlHelper(connectionStr);
            if (sHelper.TestingConnection(ref errInfo))
            {
                v = sHelper.GetDBVersion();
            }
            return v;
        }
    }
}
