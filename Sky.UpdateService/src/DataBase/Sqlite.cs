/*
 * Upgrades a SQLite file the same way as the Access upgrader. Statements run on a copy in a
 * GUID-named folder beside the entry assembly; BackupDB creates the copy, ResetDB copies it back
 * over the source, and Clear removes it. Unlike the Access upgrader, existence is judged by the
 * source file on disk rather than by a connection.
 */
using System;
using System.IO;
using Sky.Framework;
using Sky.Framework.Helper;
using System.Windows.Forms;
using System.Reflection;
using Sky.UpdateService.Util;

namespace Sky.UpdateService.DataBase
{
    public class Sqlite : DBBase
    {
        readonly static string strPwd = "";
        private string _tempDBFile = "";

        /// <summary>
        /// 临时数据库路径
        /// </summary>
        public string TempDBFile
        {
            get { return _tempDBFile; }
            private set { _tempDBFile = value; }
        }

        private string _sourceDbFile = string.Empty;
        /// <summary>
        /// 数据源路径
        /// </summary>
        public string SourceDbFile
        {
            get { return _sourceDbFile; }
            private set { _sourceDbFile = value; }
        }

        string _tempFile = string.Empty;

        public Sqlite(string filePath)
        {
            DbType = DatabaseType.Sqlite;
            //数据源路径
            _sourceDbFile = filePath;

            //临时数据库
            _tempDBFile = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Guid.NewGuid().ToString() + @"\tempMaster.db");

            // Bound to the temp path, so Execute changes only the copy until ResetDB. The same
            // strPwd is set here and in GetDBVersion, so both open files the same way.
            iHelper = new SqliteHelper(TempDBFile);
            (iHelper as SqliteHelper).SetPassword(strPwd);
        }

        /// <summary>
        /// 备份地区资源database
        /// </summary>
        public override void BackupDB()
        {
            // The backup name is built from the current time in the startup folder. Both copies
            // below run without overwrite and throw if their target file already exists.
            string prefixStr = Path.Combine(Application.StartupPath, DateTime.Now.ToString("yyyy-MM-dd HHmmsss"));
            string bakMasterFile = prefixStr + ".bak";

            // 备份 Master Database
            File.Copy(SourceDbFile, bakMasterFile);

            if (!Directory.Exists(Path.GetDirectoryName(TempDBFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(TempDBFile));
            }

            File.Copy(SourceDbFile, TempDBFile);
        }

        /// <summary>
        /// 地区资源数据库是否存在
        /// </summary>
        /// <returns></returns>
        public override bool DBExists()
        {
            // Checks only that the source file exists, not that it opens as a database.
            if (!string.IsNullOrEmpty(SourceDbFile) && File.Exists(SourceDbFile))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 重设地区资源数据库
        /// </summary>
        public override void ResetDB()
        {
            // Overwrites the source with the upgraded copy, which BackupDB must have created.
            File.Copy(TempDBFile, SourceDbFile, true);
        }

        /// <summary>
        /// 清除地区资源临时资源
        /// </summary>
        public override void Clear()
        {
            if (Directory.Exists(Path.GetDirectoryName(TempDBFile)))
            {
                // Removes the whole GUID folder, including the temp copy.
                Directory.Delete(Path.GetDirectoryName(TempDBFile), true);
            }
        }

        public static string GetDBVersion(string filePath, ref string errInfo)
        {
            // Returned when the connection test fails; otherwise replaced by the version read from
            // the file.
            string v = "1.0";
            SqliteHelper sHelper = new SqliteHelper(filePath);
            sHelper.SetPassword(strPwd);
            if (sHelper.TestingConnection(ref errInfo))
            {
                v = sHelper.GetDBVersion();
            }
            return v;
        }
    }
}
