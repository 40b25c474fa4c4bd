/*
 * Upgrades a business database from its recorded version to a target version. The constructor
 * parses the database type by name, ignoring case. Update picks the matching backend to read the
 * current version and create a worker, and stops if the database is already at or past the target.
 * Otherwise the worker is given the statements from every upgrade file along with both versions;
 * it then backs up, runs them, stamps the version and product number, and copies the result back.
 * Clear runs whatever happens, and the worker's progress events are raised again with this handler
 * as sender.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Sky.Framework;

namespace Sky.UpdateService.DataBase
{
    /// <summary>
    /// 业务数据库升级：读取升级文件，只执行版本介于数据库当前版本与目标版本之间的语句，
    /// 在副本上执行后写入版本号，再覆盖原库。
    /// </summary>
    public class DBHandler
    {
        public event UpdateProgessEventHandler UpdateProgess;

        private readonly DatabaseType _dbType;
        private readonly string _targetVersion;
        private readonly string _dbPath;
        private readonly string _password;
        private readonly string _folder;
        private readonly string _filePattern;
        private readonly int _productId;

        /// <param name="dbType">数据库类型（DatabaseType 的名称，如 "sqlite"）</param>
        /// <param name="targetVersion">目标数据库版本</param>
        /// <param name="dbPath">数据库文件，SQL Server 时为连接字符串</param>
        /// <param name="password">数据库密码</param>
        /// <param name="folder">升级文件所在目录</param>
        /// <param name="filePattern">升级文件名，如 "SKYDB_UPGRADE*.xml"</param>
        /// <param name="productId">写入 dbversion 的产品号</param>
        public DBHandler(string dbType, string targetVersion, string dbPath, string password, string folder, string filePattern, int productId)
        {
            // Enum.Parse throws on a name that matches no DatabaseType, so a bad type fails when
            // the handler is built, not during Update.
            _dbType = (DatabaseType)Enum.Parse(typeof(DatabaseType), dbType, true);
            _targetVersion = targetVersion;
            _dbPath = dbPath;
            _password = password;
            _folder = folder;
            _filePattern = filePattern;
            _productId = productId;
        }

        public void Update()
        {
            // Each backend's version reader reports problems into errInfo, which is shown only in
            // the message thrown when the database is not found.
            string errInfo = "";
            string currentVersion;
            DBBase db;
            switch (_dbType)
            {
                case DatabaseType.Sqlite:
                    currentVersion = Sqlite.GetDBVersion(_dbPath, ref errInfo);
                    db = new Sqlite(_dbPath);
                    break;
                case DatabaseType.Access:
                    currentVersion = Mdb.GetDBVersion(_dbPath, _password, ref errInfo);
                    db = new Mdb(_dbPath, _password);
                    break;
                case DatabaseType.MSSqlServer:
                    currentVersion = SqlServer.GetDBVersion(_dbPath, ref errInfo);
                    db = new SqlServer(_dbPath);
                    break;
                default:
                    throw new NotSupportedException("不支持的数据库类型：" + _dbType);
            }
            DBVersion tv = new DBVersion(_targetVersion);
            DBVersion cv = new DBVersion(currentVersion);
            // Only a strictly older database is upgraded; an equal or newer version returns before
            // anything is backed up.
            if (!(cv < tv))
            {
                return;
            }

            // Both versions are handed to the worker, which selects from the full statement list.
            db.InitialSql(LoadSql(), tv, cv);
            // Subscribing before Execute lets every progress report from the worker reach this
            // handler's listeners.
            db.UpdateProgess += new UpdateProgessEventHandler(db_UpdateProgess);
            // 备份并复制出副本后再检查：Access 的连接开在副本上
            db.BackupDB();
            try
            {
                if (!db.DBExists())
                {
                    throw new Exception("数据库不存在：" + _dbPath + " " + errInfo);
                }
                db.Execute();
                // The stamp comes after Execute, so an exception while running statements skips
                // both the stamp and ResetDB.
                db.UpdateDBVersion(_targetVersion, _productId);
                db.ResetDB();
            }
            finally
            {
                // Clear runs even when the existence check or execution throws, and the exception
                // still reaches the caller.
                db.Clear();
            }
        }

        /// <summary>
        /// 读取目录下所有升级文件中的语句
        /// </summary>
        private DBSqlCollection LoadSql()
        {
            DBSqlCollection all = new DBSqlCollection();
            XmlSerializer serializer = new XmlSerializer(typeof(DBSqlCollection));
            // Every file matching the pattern is read and its statements are appended to one
            // collection; a folder with no matches gives an empty collection.
            foreach (string file in Directory.GetFiles(_folder, _filePattern))
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    all.AddRange((DBSqlCollection)serializer.Deserialize(stream));
                }
            }
            return all;
        }

        private void db_UpdateProgess(object sender, UpdateProgessEventArgs e)
        {
            // With no listeners, the worker's reports are dropped.
            if (UpdateProgess != null)
            {
                UpdateProgess(this, e);
            }
        }
    }
}
