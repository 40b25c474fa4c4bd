/*
 * Keeps the settings for moving data between two databases: a type and connection string for the
 * source and for the target, a mapping-file directory and an untyped list. It saves and loads
 * those settings as XML or binary files, and each load sets FileName to the path it read. Listing
 * tables, testing a connection and running a query all use the same pattern. A switch on
 * DatabaseType picks one helper per engine, which is created and disposed inside the call. The
 * Source and Target methods only pass their own type and connection string to the shared methods.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.IO;
using Sky.Framework;
using Helper = Sky.Framework.Helper;

namespace Sky.DataMove.Component
{
    [Serializable]
    public class AppConfig
    {
        /// <summary>
        /// One shared instance, built with default values when the type is first used; every reader
        /// or writer of _Global works on this same object.
        /// </summary>
        public static AppConfig _Global = new AppConfig();
        /// <summary>
        /// NonSerialized keeps the path out of binary output only. XmlSerializer ignores this
        /// attribute and writes the public FileName property, and the load methods then overwrite
        /// it with the path they read.
        /// </summary>
        [NonSerialized]
        private string _fileName = string.Empty;
        /// <summary>
        /// None is the starting type. A type with no case in the switches below falls to default:
        /// GetDBTable returns only the blank entry, DBConnectionTesting returns false and
        /// SelectData returns null.
        /// </summary>
        private DatabaseType _sourceDBType = DatabaseType.None;
        private string sourceConnString = "";
        private DatabaseType _targetDBType = DatabaseType.None;
        private string targetConnString = "";
        private string _mappingFileDirectory = "";
        private ArrayList _sysConfig = new ArrayList();

        public AppConfig()
        {
            // A new config points at the entry assembly's directory until the directory is set or
            // a file is loaded.
            _mappingFileDirectory = CurrentDirectory;
        }

        public static string CurrentDirectory
        {
            get
            {
                // This is the folder holding the entry assembly file, not the process working
                // directory. The default config path and the VFP DLL path are both built on it.
                return Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public DatabaseType SourceDBType
        {
            get { return _sourceDBType; }
            set { _sourceDBType = value; }
        }

        public string SourceConnString
        {
            get { return sourceConnString; }
            set { sourceConnString = value; }
        }

        public DatabaseType TargetDBType
        {
            get { return _targetDBType; }
            set { _targetDBType = value; }
        }

        public string TargetConnString
        {
            get { return targetConnString; }
            set { targetConnString = value; }
        }

        /// <summary>
        /// 映射文件目录
        /// </summary>
        public string MappingFileDirectory
        {
            get { return _mappingFileDirectory; }
            set { _mappingFileDirectory = value; }
        }

        public ArrayList SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        #region 方法
        public void Save()
        {
            string filePath = FileName;
            // With no recorded name, the file is AppConfig.xml in CurrentDirectory. After any save
            // or load, FileName is set and later calls reuse it.
            if (filePath == "")
            {
                filePath = CurrentDirectory + "/AppConfig.xml";
            }

            Save(filePath);
        }

        public void Save(string filePath)
        {
            // The path is recorded before writing, so a later parameterless Save goes to the same
            // file. It stays recorded even if the write then throws.
            FileName = filePath;
            AppConfig.SerializeXml(this, filePath);
        }

        public ArrayList GetTargetDBTable()
        {
            return GetDBTable(this.TargetConnString, this.TargetDBType);
        }

        public ArrayList GetSourceDBTable()
        {
            return GetDBTable(this.SourceConnString, this.SourceDBType);
        }

        /// <summary>
        /// Returns table names as plain objects. Each engine's schema table names its table column
        /// differently, so the column is chosen together with the helper. MSSqlServer and
        /// SQLServerODBC share MSSqlHelper.
        /// </summary>
        public ArrayList GetDBTable(string connectionString, DatabaseType type)
        {
            string tableNameColumn = "";

            ArrayList result = new ArrayList();

            DataTable tables = null;
            switch (type)
            {
                case DatabaseType.Access:
                    tableNameColumn = "TABLE_NAME";
                    using (Helper.MdbHelper helper = new Helper.MdbHelper(connectionString, true))
                    {
                        tables = helper.GetTables();
                    }
                    break;
                case DatabaseType.Sqlite:
                    tableNameColumn = "tbl_name";
                    using (Helper.SqliteHelper helper = new Helper.SqliteHelper(connectionString, true))
                    {
                        tables = helper.GetTables();
                    }
                    break;
                case DatabaseType.MSSqlServer:
                case DatabaseType.SQLServerODBC:
                    tableNameColumn = "name";
                    using (Helper.MSSqlHelper helper = new Helper.MSSqlHelper(connectionString))
                    {
                        tables = helper.GetTables();
                    }
                    break;
                case DatabaseType.VFP:
                    tableNameColumn = "TABLE_NAME";
                    using (Helper.DBFHelper helper = new Helper.DBFHelper(connectionString, Helper.DBFHelper.DBFProviderType.VFPOLEDB))
                    {
                        tables = helper.GetTables();
                    }
                    break;
                default:
                    break;
            }

            if (tables != null)
            {
                foreach (DataRow dr in tables.Rows)
                {
                    result.Add(dr[tableNameColumn]);
                }
            }
            // The blank entry is added on every path, after filling. For tables Orders and Items
            // the result is "", "Orders", "Items"; with no tables or an unhandled type it is just
            // "".
            result.Insert(0, "");

            return result;
        }

        public bool SourceDBConnectionTesting()
        {
            return DBConnectionTesting(SourceDBType, SourceConnString);
        }

        public bool TargetDBConnectionTesting()
        {
            return DBConnectionTesting(TargetDBType, TargetConnString);
        }

        /// <summary>
        /// Only the bool comes back; any error message the helpers write into errMsg is dropped.
        /// </summary>
        public bool DBConnectionTesting(DatabaseType type, string connectionStr)
        {
            bool IsSuc = false;
            string errMsg = "";
            switch (type)
            {
                case DatabaseType.VFP:
                    using (Helper.DBFHelper helper = new Helper.DBFHelper(connectionStr, Helper.DBFHelper.DBFProviderType.VFPOLEDB))
                    {
                        IsSuc = helper.TestingConnection(ref errMsg);
                        // After a first VFP failure, vfpoledb.dll is registered from
                        // CurrentDirectory and the same helper tests once more. The second result
                        // is what is returned.
                        if (!IsSuc)
                        {
                            errMsg = "";
                            Helper.DBFHelper.RegisterDll(CurrentDirectory + "\\vfpoledb.dll");
                            IsSuc = helper.TestingConnection(ref errMsg);
                        }
                    }
                    break;
                case DatabaseType.Access:
                    using (Helper.MdbHelper helper = new Helper.MdbHelper(connectionStr, true))
                    {
                        IsSuc = helper.TestingConnection(ref errMsg);
                    }
                    break;
                case DatabaseType.Sqlite:
                    using (Helper.SqliteHelper helper = new Helper.SqliteHelper(connectionStr, true))
                    {
                        IsSuc = helper.TestingConnection(ref errMsg);
                    }
                    break;
                case DatabaseType.MSSqlServer:
                case DatabaseType.SQLServerODBC:
                    using (Helper.MSSqlHelper helper = new Helper.MSSqlHelper(connectionStr))
                    {
                        IsSuc = helper.TestingConnection(ref errMsg);
                    }
                    break;
                default:
                    break;
            }

            return IsSuc;
        }

        public DataTable SelectSourceDBData(string sql)
        {
            return SelectData(sql, SourceConnString, SourceDBType);
        }

        public DataTable SelectTargetDBData(string sql)
        {
         return SelectData(sql, TargetConnString, TargetDBType);
        }

        /// <summary>
        /// The sql text goes to the helper unchanged, and the helper is disposed before the table
        /// is returned.
        /// </summary>
        public DataTable SelectData(string sql, string connectionString, DatabaseType type)
        {
            DataTable data = null;
            switch (type)
            {
                case DatabaseType.Access:
                    using (Helper.MdbHelper helper = new Helper.MdbHelper(connectionString, true))
                    {
                        data =  helper.ExecuteDatatable(sql);
                    }
                    break;
                case DatabaseType.Sqlite:
                    using (Helper.SqliteHelper helper = new Helper.SqliteHelper(connectionString, true))
                    {
                        data =  helper.ExecuteDatatable(sql);
                    }
                    break;
                case DatabaseType.MSSqlServer:
                case DatabaseType.SQLServerODBC:
                    using (Helper.MSSqlHelper helper = new Helper.MSSqlHelper(connectionString))
                    {
                        data = helper.ExecuteDatatable(sql);
                    }
                    break;
                case DatabaseType.VFP:
                    using (Helper.DBFHelper helper = new Helper.DBFHelper(connectionString, Helper.DBFHelper.DBFProviderType.VFPOLEDB))
                    {
                        data = helper.ExecuteDatatable(sql);
                    }
                    break;
                default:
                    break;
            }

            return data;
        }
        #endregion

        #region 序列化
        /// <summary>
        /// The binary output holds every field except _fileName, and FileMode.Create replaces any
        /// existing file.
        /// </summary>
        public static void SerializeBinary(AppConfig obj, string fileName)
        {
            IFormatter formatter = new BinaryFormatter();
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                try
                {
                    formatter.Serialize(fs, obj);
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// RestrictedSerializationBinder limits which types may be created. Any deserialization
        /// error, including a type the binder rejects, is swallowed and null is returned. A missing
        /// file still throws, because the stream is opened outside the try.
        /// </summary>
        public static AppConfig DeserializeBinary(string fileName)
        {
            IFormatter formatter = new BinaryFormatter();
            formatter.Binder = new RestrictedSerializationBinder();
            AppConfig obj = null;
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                try
                {
                    obj = (AppConfig)formatter.Deserialize(fs);
                    obj.FileName = fileName;
                }
                catch { }
                finally
                {
                    fs.Close();
                }
            }


            return obj;
        }


        /// <summary>
        /// The XML is built from the public read/write properties, and this is the format Save
        /// writes.
        /// </summary>
        public static void SerializeXml(AppConfig obj, string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(AppConfig));
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                try
                {
                    ser.Serialize(fs, obj);
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Unlike DeserializeBinary, errors here reach the caller.
        /// </summary>
        public static AppConfig DeserializeXml(string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(AppConfig));
            AppConfig obj = null;
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                try
                {
                    obj = (AppConfig)ser.Deserialize(fs);
                    obj.FileName = fileName;
                }
                finally
                {
                    fs.Close();
                }
            }
            return obj;
        }

        /// <summary>
        /// If deserialization throws, the exception leaves the method and obj is never assigned.
        /// </summary>
        public static void DeserializeXml(out AppConfig obj, string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(AppConfig));
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                try
                {
                    obj = (AppConfig)ser.Deserialize(fs);
                    obj.FileName = fileName;
                }
                finally
                {
                    fs.Close();
                }
            }
        }
        #endregion
    }
}
