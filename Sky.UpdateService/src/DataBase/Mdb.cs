/*
 * Upgrades an Access file by working on a copy. The constructor points the helper at a temp path
 * inside a new GUID-named folder next to the entry assembly. BackupDB writes a timestamped backup
 * and creates that copy, the base Execute changes the copy, ResetDB copies it back over the
 * source, and Clear deletes the folder. Execute therefore needs BackupDB first, since the temp
 * file does not exist before it.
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
    /// <summary>
    /// Access数据库升级
    /// </summary>
    public class Mdb : DBBase
    {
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

        public Mdb(string Mdbpath):this(Mdbpath,string.Empty)
        {
           
        }

        string _tempFile = string.Empty;

        public Mdb(string Mdbpath, string password)
        {
            //数据源路径
            _sourceDbFile = Mdbpath;

            //临时数据库
            _tempDBFile = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Guid.NewGuid().ToString() + @"\tempMaster.db");

            // The helper is bound to the temp path rather than the source, so statements and
            // DBExists both touch the copy.
            iHelper = new MdbHelper(TempDBFile, password);
            DbType = DatabaseType.Access;
        }

        /// <summary>
        /// 备份地区资源database
        /// </summary>
        public override void BackupDB()
        {
            // The backup goes to the application startup folder under a name built from the
            // current time; File.Copy without overwrite throws if that name already exists.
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
            string strMsg = "";
            // Reports whether the helper can connect, which tests the temp copy, not SourceDbFile.
            return iHelper.TestingConnection(ref strMsg);
        }

        /// <summary>
        /// 重设地区资源数据库
        /// </summary>
        public override void ResetDB()
        {
            // Overwrites the source with the upgraded copy.
            File.Copy(TempDBFile, SourceDbFile, true);
        }

        /// <summary>
        /// 清除地区资源临时资源
        /// </summary>
        public override void Clear()
        {
            if (Directory.Exists(Path.GetDirectoryName(TempDBFile)))
            {
                // Deletes the whole GUID folder recursively, including the temp copy.
                Directory.Delete(Path.GetDirectoryName(TempDBFile), true);
            }
        }

        public static string GetDBVersion(string filePath, string pwd, ref string errInfo)
        {
            // Returned unchanged when the connection test fails; errInfo is passed by ref to that
            // test.
            string v = "1.0";
            MdbHelper mHelper = new MdbHelper(filePath, pwd);
            if (mHelper.TestingConnection(ref errInfo))
            {
                v = mHelper.GetDBVersion();
            }
            return v;
        }
    }
}
