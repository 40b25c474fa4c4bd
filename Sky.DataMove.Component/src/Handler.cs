/*
 * Copies table data from a source database into a target database, driven by a list of table
 * mappings, and saves or loads that setup as XML or binary files. The multi-table Import walks
 * each mapping in turn. ReadData builds a SELECT through InitialSelectCommand, and
 * ValidateSourceData checks string lengths. The per-table Import then prepares the target (create,
 * delete or append) and writes rows in batches, through a data adapter or through generated INSERT
 * statements. The SysConfig table supplies values for bracketed tags in table names and default
 * values. Failures are reported through the TableImportFail event, and the loop moves on to the
 * next mapping.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;
using Sky.Framework;
using Sky.Framework.Helper;
#endregion

namespace Sky.DataMove.Component
{
    /// <summary>
    /// The class can be saved by BinaryFormatter and by XmlSerializer, and the two keep different
    /// data. BinaryFormatter drops every [NonSerialized] field, which includes both connection
    /// strings and the file name. XmlSerializer writes every public read/write property not marked
    /// [XmlIgnore], so the XML form does contain SourceConnString, TargetConnString and FileName.
    /// </summary>
    [Serializable]
    public class Handler : ICloneable
    {
        #region Properties

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The parameterless constructor replaces this with a new GUID string. XmlSerializer then
        /// overwrites it with the stored ID, and BinaryFormatter restores the field directly.
        /// </summary>
        private string _id = "";

        [NonSerialized]
        private System.Data.OleDb.OleDbConnection _conn = null;
        [XmlIgnore]
        public System.Data.OleDb.OleDbConnection Conn
        {
            get { return _conn; }
            set { _conn = value; }
        }

        /// <summary>
        /// GetDataAccess throws for None. Both database types must therefore be set before
        /// ReadData, Import or TestConnection run against them.
        /// </summary>
        private DatabaseType _targetDBType = DatabaseType.None;
        public DatabaseType TargetDBType
        {
            get { return _targetDBType; }
            set { _targetDBType = value; }
        }

        private DatabaseType _sourceDBType = DatabaseType.None;
        public DatabaseType SourceDBType
        {
            get { return _sourceDBType; }
            set { _sourceDBType = value; }
        }

        /// <summary>
        /// This table holds the tag values read by the indexer, GetFileName and GetDefaultValue. It
        /// is not serialized, so after binary loading it is null until the getter recreates it
        /// empty.
        /// </summary>
        [NonSerialized]
        private Hashtable _sysConfig = null;
        [XmlIgnore]
        public Hashtable SysConfig
        {
            get
            {
                if (_sysConfig == null)
                {
                    _sysConfig = new Hashtable();
                }
                return _sysConfig;
            }
            private set
            {
                _sysConfig = value;
            }
        }

        /// <summary>
        /// Keys are the unexpanded TargetTableName of each table Delete has already cleared, and
        /// values are the DELETE text. Nothing shown clears it, so a Recover import deletes each
        /// target table once for the life of this instance.
        /// </summary>
        [NonSerialized]
        private Hashtable _deleteTable = null;
        [XmlIgnore]
        public Hashtable DeleteTable
        {
            get
            {
                if (_deleteTable == null)
                {
                    _deleteTable = new Hashtable();
                }
                return _deleteTable;
            }
            private set
            {
                _deleteTable = value;
            }
        }

        [NonSerialized]
        private string _fileName = string.Empty;
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        [NonSerialized]
        private string _currentDirectory = "";
        public string CurrentDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(_currentDirectory))
                {
                    // The directory of the entry executable, cached on first use. GetDataAccess
                    // looks for vfpoledb.dll here.
                    _currentDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                }
                return _currentDirectory;
            }
        }

        public List<TableMapping> TableMappingCollection
        {
            get { return _tableMappingCollection; }
            set { _tableMappingCollection = value; }
        }

        private List<TableMapping> _tableMappingCollection = new List<TableMapping>();
        
        public string SourceConnString
        {
            get { return sourceConnString; }
            set { sourceConnString = value; }
        }
        /// <summary>
        /// Because this is [NonSerialized], a binary round trip returns it as null rather than "":
        /// BinaryFormatter runs no field initializers. The connection strings must be set again
        /// afterwards, for example through the AppConfig constructor.
        /// </summary>
        [NonSerialized]
        private string sourceConnString = "";

        public string ZipFileNameFormat
        {
            get { return _zipFileNameFormat; }
            set { _zipFileNameFormat = value; }
        }
        private string _zipFileNameFormat = "";

        public string BizFlag
        {
            get { return _bizflag; }
            set { _bizflag = value; }
        }
        private string _bizflag = string.Empty;

        public string TargetConnString
        {
            get { return targetConnString; }
            set { targetConnString = value; }
        }
        [NonSerialized]
        private string targetConnString = "";

        public ImportPolicyType ImportPolicy
        {
            get { return _importPolicy; }
            set { _importPolicy = value; }
        }
        /// <summary>
        /// Any policy other than InsertSql goes through ImportByAdapter.
        /// </summary>
        private ImportPolicyType _importPolicy = ImportPolicyType.Adapter;

        #endregion

        #region Event

        /// <summary>
        /// The [field: NonSerialized] target keeps subscriber delegates out of binary output. If
        /// they were included, the subscribers' own objects would have to be serializable.
        /// </summary>
        [field: NonSerialized]
        public event BeforeReadDataHandler BeforeReadData;

        //导入之前
        [field: NonSerialized]
        public event BeforeImportHandler BeforeImport;

        //表导入成功
        [field: NonSerialized]
        public event ImportSuccessHandler TableImportSuccess;
        //表导入失败
        [field: NonSerialized]
        public event ImportFailHandler TableImportFail;

        //数据导入进度
        [field: NonSerialized]
        public event ImportProgressHandler ImportProgress;
        #endregion

        #region 构造函数

        public Handler()
        {
            // Each new instance gets a fresh GUID as its ID, which a later deserialization may
            // overwrite.
            this._id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the ID is assigned before the config values
        /// are copied.
        /// </summary>
        public Handler(AppConfig config):this()
        {
            this.FileName = config.FileName;
            this.SourceConnString = config.SourceConnString;
            this.TargetConnString = config.TargetConnString;
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="databaseAccess"></param>
        /// <param name="tableMapping"></param>
        public void CreateTable(IDatabaseAccess databaseAccess, TableMapping tableMapping)
        {
            if (tableMapping == null)
            {
                throw new Exception("TableMapping对象为Null！");
            }
            // The table name goes through GetFileName, so bracketed tags expand exactly as they do
            // for the insert and delete statements.
            string sql = "Create Table " + GetFileName(tableMapping.TargetTableName) + " (";
            foreach (ColumnRelation tableField in tableMapping.ColumnRelationCollection)
            {
                // Each column is written as name, type and "(" plus length. The fraction, when
                // present, is added before the closing parenthesis. For example, CODE char 10
                // gives "CODE char(10)," and AMT numeric 12 with fraction 2 gives "AMT
                // numeric(12,2),".
                sql += tableField.TargetColumnName + " " + tableField.TargetColumnType + "(" + tableField.TargetColumnLength;
                if (tableField.TargetColumnDecimalFraction != string.Empty)
                    sql += "," + tableField.TargetColumnDecimalFraction + "),";
                else
                    sql += "),"; //数据类型(长度) ,数据类型(长度,小数点)
            }
            // "Create Table T (A char(10),B numeric(12,2)," becomes "Create Table T (A char(10),B
            // numeric(12,2))". An empty column list yields "Create Table T ()".
            sql = sql.Trim(',').Trim() + ")";   //去掉右侧最后一个逗号
            databaseAccess.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 文件名格式
        /// </summary>
        /// <param name="formatFileName"></param>
        /// <returns></returns>
        public string GetFileName(string formatFileName)
        {
            string result = formatFileName;
            int start = 0;
            int end = 0;
            string tag = "";
            string tagValue = "";
            // Each pass replaces the first [tag] and every other copy of the same tag. Missing or
            // empty values become {tag}, which has no brackets, so the loop always shrinks the
            // number of bracket pairs. For example, "DATA_[ORG]" with ORG = "ab01" gives
            // "DATA_AB01"; without ORG it gives "DATA_{ORG}".
            while (result.Contains("[") && result.Contains("]"))
            {
                start = result.IndexOf("[") + 1;
                end = result.IndexOf("]");
                tag = result.Substring(start, end - start);
                tagValue = "";
                if (this[tag] != null)
                {
                    // The indexer reads SysConfig, and the value is uppercased before
                    // substitution.
                    tagValue = this[tag].ToString().ToUpper();
                }
                if (tagValue == "")
                {
                    tagValue = "{" + tag + "}";
                }
                result = result.Replace("[" + tag + "]", tagValue);
            }
            return result;
        }

        /// <summary>
        /// 获取数据库操作组件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public IDatabaseAccess GetDataAccess(DatabaseType type, string connectionString)
        {
            IDatabaseAccess result = null;
            // Only these five types are supported. Any other value, including None, throws, and
            // the message is the same whether the source or the target type was passed.
            switch (type)
            {
                case DatabaseType.Access:
                    result = new MdbHelper(connectionString, true);
                    break;
                case DatabaseType.Sqlite:
                    result = new SqliteHelper(connectionString, true);
                    break;
                case DatabaseType.MSSqlServer:
                    result = new MSSqlHelper(connectionString);
                    break;
                case DatabaseType.OracleOCI:
                    result = new OracleHelper(connectionString);
                    break;
                case DatabaseType.VFP:
                    DBFHelper tmpDBFHelper = new DBFHelper(connectionString, DBFHelper.DBFProviderType.VFPOLEDB);
                    string msg = string.Empty;
                    // If the VFP OLE DB provider cannot connect, the dll is registered from the
                    // program directory. The same helper is returned without a second connection
                    // test.
                    if (!tmpDBFHelper.TestingConnection(ref msg))
                    {
                        DBFHelper.RegisterDll(this.CurrentDirectory + "/vfpoledb.dll");
                    }
                    result = tmpDBFHelper;
                    break;
                default:
                    throw new Exception("未设置源数据库类型");
            }
            return result;
        }

        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <param name="type">数据库类型</param>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="error">错误信息</param>
        /// <returns>是否连接成功</returns>
        public bool TestConnection(DatabaseType type, string connectionString, out string error)
        {
            error = "";
            // Exceptions from GetDataAccess are not caught here. An unsupported type throws
            // instead of returning false with a message.
            return GetDataAccess(type, connectionString).TestingConnection(ref error);
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="tableMapping"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable ReadData(TableMapping tableMapping, string where)
        {
            IDatabaseAccess databaseAccess = null;
            DataTable result = null;
            try
            {
                // If the access object cannot be built, the failure is reported once and null is
                // returned. Import then skips the table.
                databaseAccess = GetDataAccess(this.SourceDBType, this.SourceConnString);
            }
            catch (Exception ex)
            {
                this.OnTableImportFail(new ImportFailEventArgs(tableMapping.TargetTableName,
                            "获取源数据库访问组件失败。\r\n源数据库[" + this.SourceDBType + "],目标数据库类型[" + this.TargetDBType + "]。\r\n" + ex.Message));
            }
            if (databaseAccess == null)
            {
                return result;
            }
            // The adapter is used only to carry the command text built by InitialSelectCommand.
            // The query itself runs through ExecuteDatatable with that text.
            System.Data.Common.DbDataAdapter adapter = databaseAccess.CreateDataAdapter();
            if (!InitialSelectCommand(databaseAccess, adapter, tableMapping, where))
            {
                // False means a BeforeReadData handler cancelled the read. Import treats this null
                // like an empty result, and no failure event is raised.
                return null;
            }
            try
            {
                result = databaseAccess.ExecuteDatatable(adapter.SelectCommand.CommandText);
            }
            catch (Exception ex)
            {
                // A query error is reported with the config file name and the full SELECT text,
                // and null is returned.
                this.OnTableImportFail(new ImportFailEventArgs(tableMapping.TargetTableName,
                            "配置项[" + Path.GetFileName(this.FileName) 
                                    + "],源数据库[" + this.SourceDBType + "],目标数据库类型[" + this.TargetDBType + "]。\r\n" + ex.Message
                                    + "\r\n" + adapter.SelectCommand.CommandText));
            }
            ((IDisposable)databaseAccess).Dispose();
            return result;
        }

        public void ClearSysConfig()
        {
            SysConfig.Clear();
        }

        /// <summary>
        /// Reading a missing name yields null. Writing stores value.ToString(), so every stored
        /// value is a string, and a null value throws NullReferenceException.
        /// </summary>
        public object this[string name]
        {
            get
            {
                return SysConfig[name];
            }
            set
            {
                SetSysConfig(name, value.ToString());
            }
        }

        /// <summary>
        /// Adds the name or overwrites an existing entry, so repeated calls never fail on duplicate
        /// keys.
        /// </summary>
        public void SetSysConfig(string name, string value)
        {
            if (SysConfig.Contains(name))
            {
                SysConfig[name] = value;
            }
            else
            {
                SysConfig.Add(name, value);
            }
        }

        #region Import
        /// <summary>
        /// CreateNew issues CREATE TABLE before writing. Recover first deletes rows through Delete.
        /// Append writes into the table as it is.
        /// </summary>
        public enum ImportType
        {
            CreateNew, Recover, Append
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="type"></param>
        /// <returns>成功导入数据的表的数量</returns>
        public int Import(ImportType type)
        {
            // The shorter overloads default to no filter, no delete condition and batches of 1000
            // rows.
            return Import(type, "", "", 1000);
        }

        public int Import(ImportType type, int maxCount)
        {
            return Import(type, "", "", maxCount);
        }

        public int Import(ImportType type, string where, string delWhere)
        {
            return Import(type, where, delWhere, 1000);
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="type">导入类型</param>
        /// <param name="where">条件</param>
        /// <param name="delWhere">删除条件</param>
        /// <param name="maxCount">分批提交刷新批次记录</param>
        /// <returns>成功导入数据的表的数量</returns>
        public int Import(ImportType type, string where, string delWhere, int maxCount)
        {
            int result = 0;
            string error = "";
            IDatabaseAccess targetDb;
            // A new target access object is requested for each mapping. A failure there affects
            // only that mapping.
            foreach (TableMapping tableMapping in this.TableMappingCollection)
            {
                targetDb = null;
                try
                {
                    targetDb = this.GetDataAccess(this.TargetDBType, this.TargetConnString);
                }
                catch (Exception ex)
                {
                    this.OnTableImportFail(new ImportFailEventArgs(tableMapping.TargetTableName,
                            "获取目标数据库访问组件失败。\r\n源数据库[" + this.SourceDBType + "],目标数据库类型[" + this.TargetDBType + "]。\r\n" + ex.Message));
                }
                if (targetDb == null)
                {
                    continue;
                }

                error = "";
                DataTable sourceData = this.ReadData(tableMapping, where);
                // Tables with no rows are skipped unless the mapping sets ForceCreate. That lets
                // CreateNew still create an empty table, while validation passes trivially.
                if (sourceData != null && (sourceData.Rows.Count > 0 || tableMapping.ForceCreate))
                {
                    if (ValidateSourceData(tableMapping, sourceData, ref error))
                    {
                        // The result counts tables whose import succeeded, not rows written.
                        if (this.Import(targetDb, type, delWhere, tableMapping, sourceData, maxCount))
                            result++;
                    }
                    else
                    {
                        this.OnTableImportFail(new ImportFailEventArgs(tableMapping.TargetTableName,
                            "源数据库[" + this.SourceDBType + "],目标数据库类型[" + this.TargetDBType + "]。\r\n" + error));
                    }
                }
            }
            return result;
        }

        public bool Import(IDatabaseAccess iDatabaseAccess, ImportType type, string delWhere, TableMapping tableMapping, DataTable sourceData, int maxCount)
        {
            int resultCount = 0;
            //在导入数据前预留一个可以修改的赶上休
            string tableName = GetFileName(tableMapping.TargetTableName);
            sourceData.TableName = tableName;
            // The event runs before any change to the target. Work done by a BeforeImport handler
            // happens ahead of table creation or deletion.
            this.OnBeforeImport(new BeforeImportArgs(tableName, ref sourceData));
            try
            {
                switch (type)
                {
                    case ImportType.CreateNew:
                        CreateTable(iDatabaseAccess, tableMapping);
                        break;
                    case ImportType.Recover:
                        //指定被覆盖的文件
                        this.Delete(tableMapping, delWhere);
                        break;
                    case ImportType.Append:
                        break;
                    default:
                        break;
                }

                switch (this.ImportPolicy)
                {
                    case ImportPolicyType.InsertSql:
                        resultCount = ImportByInsertSql(iDatabaseAccess, tableMapping, tableName, sourceData, maxCount);
                        break;
                    default:
                        resultCount = ImportByAdapter(iDatabaseAccess, tableName, sourceData, maxCount);
                        break;
                }
                this.OnTableImportSuccess(new ImportSuccessEventArgs(tableName, resultCount));
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from creating, deleting or writing ends this table with a failure
                // event and false. Batches written before the exception are not undone here.
                this.OnTableImportFail(new ImportFailEventArgs(tableName,
                           "源数据库[" + this.SourceDBType + "],目标数据库类型[" + this.TargetDBType + "]。\r\n" + ex.Message));
                return false;
            }
        }

        protected int ImportByAdapter(IDatabaseAccess iDatabaseAccess, string tableName, DataTable sourceData, int maxCount)
        {
            int result = 0;
            int rowCount = 0;
            System.Data.Common.DbDataAdapter adapter = iDatabaseAccess.CreateDataAdapter();
            // The SELECT on the target table is set before CreateDbCommandBuilder receives the
            // adapter. The source columns, already aliased to the target names, have to match that
            // table.
            adapter.SelectCommand.CommandText = "select * from " + tableName;
            iDatabaseAccess.CreateDbCommandBuilder(adapter);
            ImportProgressEventArgs progress = new ImportProgressEventArgs(tableName, 0);
            this.OnImportProgress(progress);
            // Clone copies only the schema. Rows are moved into this table one batch at a time.
            DataTable resultData = sourceData.Clone();
            foreach (DataRow sourceRow in sourceData.Rows)
            {
                // SetAdded accepts only rows whose state is Unchanged. ImportRow keeps that Added
                // state, so Update sends each copied row as an insert.
                sourceRow.SetAdded();
                resultData.ImportRow(sourceRow);
                rowCount++;
                // With maxCount 1000 and 2500 rows, Update runs at rows 1000 and 2000 (progress
                // 40, then 80). The last 500 go out after the loop. A maxCount of 0 throws
                // DivideByZeroException here.
                if (rowCount % maxCount == 0)
                {
                    result += adapter.Update(resultData);
                    // Clearing after each Update stops rows already sent from being sent again in
                    // the next batch.
                    resultData.Clear();
                    progress.Progress = rowCount * 100 / sourceData.Rows.Count;
                    this.OnImportProgress(progress);
                }
            }
            // This sends the remainder. When the row count is an exact multiple of maxCount, the
            // table is empty and this adds nothing.
            result += adapter.Update(resultData);
            progress.Progress = 100;
            this.OnImportProgress(progress);
            return result;
        }

        protected int ImportByInsertSql(IDatabaseAccess iDatabaseAccess, TableMapping tableMapping, string tableName, DataTable sourceData, int maxCount)
        {
            int result = 0;
            //VFP能用事务速度会很快
            if (iDatabaseAccess.DBType == DatabaseType.VFP)
            {
                result = ImportByInsertSingleSql(iDatabaseAccess, tableMapping, tableName, sourceData, maxCount);
            }
            else //sql2008 也是用事务快些
            {
                result = ImportByInsertMulitiSql(iDatabaseAccess, tableMapping, tableName, sourceData, maxCount);
            }
            return result;
        }

        protected int ImportByInsertMulitiSql(IDatabaseAccess iDatabaseAccess, TableMapping tableMapping, string tableName, DataTable sourceData, int maxCount)
        {
            int result = 0;
            int rowCount = 0;
            StringBuilder sb = new StringBuilder();
            ImportProgressEventArgs progress = new ImportProgressEventArgs(tableName, 0);
            this.OnImportProgress(progress);
            foreach (DataRow sourceRow in sourceData.Rows)
            {
                // Each statement ends with ";\r\n", so a batch is a single multi-statement script.
                sb.AppendLine(MakeInsertSql(tableMapping, sourceRow, tableName));
                rowCount++;
                if (rowCount % maxCount == 0)
                {
                    result += iDatabaseAccess.ExcuteNonQueryByTrans(sb.ToString());
                    progress.Progress = rowCount * 100 / sourceData.Rows.Count;
                    this.OnImportProgress(progress);
                    // Emptying the builder after each batch keeps each script to at most maxCount
                    // statements.
                    sb.Remove(0, sb.Length);
                }
            }
            // Unlike the adapter path, the final call is skipped when nothing is left.
            if (sb.Length > 0)
            {
                result += iDatabaseAccess.ExcuteNonQueryByTrans(sb.ToString());
            }
            progress.Progress = 100;
            this.OnImportProgress(progress);
            return result;
        }

        protected int ImportByInsertSingleSql(IDatabaseAccess iDatabaseAccess, TableMapping tableMapping, string tableName, DataTable sourceData, int maxCount)
        {
            int result = 0;
            int rowCount = 0;
            List<string> sqlList = new List<string>();
            ImportProgressEventArgs progress = new ImportProgressEventArgs(tableName, 0);
            this.OnImportProgress(progress);
            foreach (DataRow sourceRow in sourceData.Rows)
            {
                sqlList.Add(MakeInsertSql(tableMapping, sourceRow, tableName));
                rowCount++;
                if (rowCount % maxCount == 0)
                {
                    // Each batch of up to maxCount statements goes to the list overload of
                    // ExcuteNonQueryByTrans. The list is then cleared for the next batch.
                    result += iDatabaseAccess.ExcuteNonQueryByTrans(sqlList);
                    progress.Progress = rowCount * 100 / sourceData.Rows.Count;
                    this.OnImportProgress(progress);
                    sqlList.Clear();
                }
            }
            if (sqlList.Count > 0)
            {
                result += iDatabaseAccess.ExcuteNonQueryByTrans(sqlList);
            }
            progress.Progress = 100;
            this.OnImportProgress(progress);
            return result;

        }

        private string MakeInsertSql(TableMapping tableMapping, DataRow sourceRow, string targetTableName)
        {
            string insertSqlFormat = " insert into {0} ({1}) values ({2}) ;\r\n";
            StringBuilder sbFields = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();
            string fieldName = string.Empty;
            string fieldValue = string.Empty;
            // For a VFP target the mapping's columns are used, and values are formatted by
            // TargetColumnType. Every other target uses all the DataTable's columns, formatted by
            // their .NET type. Both read the row by target names, which the SELECT aliases
            // provide.
            switch (this.TargetDBType)
            {
                case DatabaseType.VFP:
                    foreach (ColumnRelation columnRelation in tableMapping.ColumnRelationCollection)
                    {
                        fieldName = columnRelation.TargetColumnName;
                        fieldValue = this.TransformOnVFP(sourceRow, columnRelation);
                        sbFields.Append("," + fieldName);
                        sbValues.Append("," + fieldValue);
                    }
                    break;
                default:
                    foreach (DataColumn col in sourceRow.Table.Columns)
                    {
                        fieldName = col.ColumnName;
                        fieldValue = this.TransformOnDefault(sourceRow, col);
                        sbFields.Append("," + fieldName);
                        sbValues.Append("," + fieldValue);
                    }
                    break;
            }
            // Each name and value was added with a leading comma, which is removed here. ",A,B"
            // becomes "A,B", giving " insert into T (A,B) values (1,'x') ;". A mapping with no
            // columns makes Remove throw ArgumentOutOfRangeException.
            sbFields = sbFields.Remove(0, 1);
            sbValues = sbValues.Remove(0, 1);
            return string.Format(insertSqlFormat, targetTableName, sbFields.ToString(), sbValues.ToString());
        }

        private string TransformOnDefault(DataRow sourceRow, DataColumn col)
        {
            string result = string.Empty;
            // The switch compares the full type name uppercased, for example "SYSTEM.INT32".
            switch (col.DataType.ToString().Trim().ToUpper())
            {
                case "SYSTEM.DATETIME":
                    // Only the date part is kept, in yyyy-MM-dd form, with the time always written
                    // as 00:00:00. DBNull becomes the SQL null keyword.
                    result = (sourceRow[col.ColumnName] == System.DBNull.Value) ? "null" : string.Format("'{0} 00:00:00'", ((DateTime)sourceRow[col.ColumnName]).ToString("yyyy-MM-dd"));
                    break;
                case "SYSTEM.DECIMAL":
                case "SYSTEM.DOUBLE":
                case "SYSTEM.INT16":
                case "SYSTEM.INT32":
                case "SYSTEM.INT64":
                case "SYSTEM.SINGLE":
                case "SYSTEM.UINT16":
                case "SYSTEM.UINT32":
                case "SYSTEM.UINT64":
                    // A null number is written as 0, not null. The number is formatted with the
                    // current culture's number format.
                    result = (sourceRow[col.ColumnName] == System.DBNull.Value) ? "0" : string.Format("{0}", sourceRow[col.ColumnName]);
                    break;
                default:
                    // All other types are trimmed, quoted and have single quotes doubled, so it's
                    // becomes 'it''s'. A null becomes an empty string literal, not null.
                    result = (sourceRow[col.ColumnName] == System.DBNull.Value) ? "''" : string.Format("'{0}'", sourceRow[col.ColumnName].ToString().Trim().Replace("'", "''"));
                    break;
            }
            return result;
        }

        private string TransformOnVFP(DataRow sourceRow, ColumnRelation cr)
        {
            string result = string.Empty;
            // The SQL form is chosen by the mapping's TargetColumnType. The listed numeric and
            // logical types are written unquoted, everything else is quoted, and DBNull is null in
            // both cases.
            switch (cr.TargetColumnType.Trim().ToUpper())
            {
                case "CURRENCY":
                case "DOUBLE":
                case "FLOAT":
                case "INT":
                case "INTEGER":
                case "LOGIC":
                case "NUMERIC":
                    result = (sourceRow[cr.TargetColumnName] == System.DBNull.Value) ? "null" : string.Format("{0}", sourceRow[cr.TargetColumnName]);
                    break;
                default:
                    result = (sourceRow[cr.TargetColumnName] == System.DBNull.Value) ? "null" : string.Format("'{0}'", sourceRow[cr.TargetColumnName].ToString().Trim().Replace("'", "''"));
                    break;
            }
            return result;
        }

        #endregion
        #endregion

        #region 事件处理

        //导入之前
        protected virtual void OnBeforeImport(BeforeImportArgs e)
        {
            // Each raiser calls the event only when there are subscribers. With no handlers,
            // nothing happens.
            if (this.BeforeImport != null)
            {
                this.BeforeImport(this, e);
            }
        }

        //数据导入进度
        protected virtual void OnImportProgress(ImportProgressEventArgs e)
        {
            if (this.ImportProgress != null)
            {
                this.ImportProgress(this, e);
            }
        }

        //表导入成功
        protected virtual void OnTableImportSuccess(ImportSuccessEventArgs e)
        {
            if (this.TableImportSuccess != null)
            {
                this.TableImportSuccess(this, e);
            }
        }

        //表导入失败
        protected virtual void OnTableImportFail(ImportFailEventArgs e)
        {
            if (this.TableImportFail != null)
            {
                this.TableImportFail(this, e);
            }
        }

        #endregion

        #region Private
        /// <summary>
        /// 初始化命令生成器
        /// </summary>
        protected bool InitialSelectCommand(IDatabaseAccess iDatabaseAccess, System.Data.Common.DbDataAdapter adapter, TableMapping tableMapping, string where)
        {
            string selectSql = "select ";
            string defaultValue = "";
            // Each mapping becomes "expression as TargetColumnName", so the rows read already
            // carry the target column names. Those names are what MakeInsertSql and
            // ValidateSourceData look up.
            foreach (ColumnRelation cr in tableMapping.ColumnRelationCollection)
            {
                if (string.IsNullOrEmpty(cr.SourceColumnName))
                {
                    // Columns with no source name get a constant from GetDefaultValue.
                    // TargetColumnLength must parse as an integer, otherwise int.Parse throws
                    // FormatException.
                    defaultValue = GetDefaultValue(cr.SourceColumnName, cr.TargetColumnType, int.Parse(cr.TargetColumnLength), cr.DefaultValue);
                    // DefaultValue "[ORG]" with ORG = AB01 in SysConfig gives "'AB01' as
                    // ORGCODE,".
                    selectSql += string.Format("{0} as {1},", defaultValue, cr.TargetColumnName);
                }
                else
                {
                    // Source columns are read from the subquery alias, for example "temp.CODE as
                    // CODE_NEW,".
                    selectSql += string.Format("temp.{0} as {1},", cr.SourceColumnName, cr.TargetColumnName);
                }
            }
            selectSql = selectSql.Trim(',');


            // Handlers receive the table name, the mapping's SelectCommand and the filter. Cancel,
            // SelectCommand and Where are read back from the args afterwards.
            BeforeReadDataArgs e = new BeforeReadDataArgs(tableMapping.TargetTableName, tableMapping.SelectCommand, where);
            if (this.BeforeReadData != null)
            {
                this.BeforeReadData(this, e);
            }
            if (e.Cancel)
            {
                return false;
            }

            // A command starting with "select " is used as the subquery. Anything else is taken as
            // a table name, so "ORDERS" gives "select temp.ID as ID from ( select * from ORDERS )
            // as temp".
            if (e.SelectCommand.ToLower().StartsWith("select "))
            {
                selectSql = selectSql + " from ( " + e.SelectCommand + " ) as temp ";
            }
            else
            {
                selectSql = selectSql + " from ( select * from " + e.SelectCommand + " ) as temp ";
            }
            string newWhere = e.Where.Trim();
            // "ID>5" becomes " where ID>5". Text already starting with "where" is appended
            // unchanged after the trailing space of "as temp ".
            if (newWhere != "" && !newWhere.ToLower().StartsWith("where")) { newWhere = " where " + newWhere; }
            selectSql += newWhere;
            selectSql += string.IsNullOrEmpty(tableMapping.SortFields) ? "" : " order by " + tableMapping.SortFields;
            // The connection is attached to the command, but ReadData runs only the command text
            // through ExecuteDatatable.
            adapter.SelectCommand.Connection = iDatabaseAccess.CreateConnection();
            adapter.SelectCommand.CommandText = selectSql;
            return true;
        }

        private string GetDefaultValue(string targetColName, string targetDataType, int targetColDataLength, object value)
        {
            string result = value.ToString();
            // Three forms are accepted. "[tag]" becomes the quoted SysConfig value, or throws if
            // the tag is absent. "{...}" always throws. Anything else is used verbatim as SQL.
            if (result.StartsWith("[") && result.EndsWith("]"))
            {
                string tagName = result.Substring(1, result.Length - 2);
                if (SysConfig != null && SysConfig.Contains(tagName))
                {
                    result = "'" + SysConfig[tagName].ToString() + "'";
                }
                else
                {
                    throw new Exception("系统配置项名称：[" + tagName + "]设置错误。");
                }
            }
            else if (result.StartsWith("{") && result.EndsWith("}"))
            {
                throw new Exception("特殊列标识未实现。");
            }
            else
            {
                // An empty default, or one written as two double quotes, becomes the SQL empty
                // string ''. Other literals such as 0 or 'N' pass through unchanged.
                if (result == "" || result == "\"\"")
                {
                    result = "''";
                }
            }
            return result;
        }

        private bool ValidateSourceData(TableMapping tableMapping, DataTable sourceData, ref string error)
        {
            error = "";
            foreach (ColumnRelation cr in tableMapping.ColumnRelationCollection)
            {
                // Only string columns are checked. Other types have no length to exceed here.
                if (sourceData.Columns[cr.TargetColumnName].DataType != typeof(string))
                {
                    continue;
                }
                // DataTable.Select evaluates LEN(col) > n over all rows. With a length of 10, any
                // value of 11 or more characters adds a line to error. Every offending column is
                // listed before the method returns false.
                if (sourceData.Select("LEN(" + cr.TargetColumnName + ") > " + int.Parse(cr.TargetColumnLength) + "").Length > 0)
                {
                    error += cr.TargetColumnName + "字段长度超出" + cr.TargetColumnLength + "\r\n";
                }
            }
            return (error == "");
        }

        public void Delete(TableMapping tableMapping, string where)
        {
            // The check uses the unexpanded mapping name, while the SQL uses the expanded one. The
            // entry is added only after the delete runs, so a failed delete is attempted again on
            // the next call.
            if (!DeleteTable.Contains(tableMapping.TargetTableName))
            {
                // An empty condition becomes "where 1=1", which deletes every row.
                string sql = "delete from " + GetFileName(tableMapping.TargetTableName) + " where " + (where.Trim() == "" ? "1=1" : where);
                ExecuteNonQuery(this.TargetConnString, this.TargetDBType, sql);
                DeleteTable.Add(tableMapping.TargetTableName, sql);
            }
        }

        #region ExcutedSql
        public void ExecuteNonQuery(string strconn, DatabaseType type, string strsql)
        {
            // A new helper is built for every call. Types without a case here, such as OracleOCI,
            // make this method do nothing.
            switch (type)
            {
                case DatabaseType.MSSqlServer:
                    MSSqlHelper mssqlH = new MSSqlHelper(strconn);
                    mssqlH.ExecuteNonQuery(strsql);
                    break;
                case DatabaseType.Sqlite:
                    SqliteHelper lite = new SqliteHelper(strconn, true);
                    lite.ExecuteNonQuery(strsql);
                    break;
                case DatabaseType.VFP:
                    string message = string.Empty;
                    // For VFP the JET provider is tried first, and VFPOLEDB is used only when the
                    // JET connection test fails.
                    DBFHelper dbfH = new DBFHelper(strconn, DBFHelper.DBFProviderType.JET);
                    if (dbfH.TestingConnection(ref message))
                        dbfH.ExecuteNonQuery(strsql);
                    else
                    {
                        dbfH = new DBFHelper(strconn, DBFHelper.DBFProviderType.VFPOLEDB);
                        dbfH.ExecuteNonQuery(strsql);
                    }
                    break;
                case DatabaseType.Access:
                    MdbHelper mdbH = new MdbHelper(strconn, true);
                    mdbH.ExecuteNonQuery(strsql);
                    break;

            }
        }
        #endregion

        private string GUID()
        {
            string id = Guid.NewGuid().ToString().ToUpper();
            // Guid.ToString() in its default format has no braces, so the braces are added. The
            // result is an uppercased GUID wrapped in braces.
            if (id.IndexOf("{") != 0)
            {
                return "{" + id + "}";
            }
            else
            {
                return id;
            }
        }

        public void WriteLog(string msg)
        {
            // The log path is FileName followed by an eight-digit date and ".txt". This gives one
            // file per day beside the config file, and AppendAllText creates it when missing.
            System.IO.File.AppendAllText(this.FileName + DateTime.Now.ToString("yyyyMMdd") + ".txt", msg + "\r\n");
        }

        public static void SerializeXml(Handler obj, string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Handler));
            // FileMode.Create truncates an existing file. The finally block closes the stream even
            // when serialization throws.
            FileStream file = new FileStream(fileName, FileMode.Create);
            try
            {
                serializer.Serialize(file, obj);
            }
            finally
            {
                file.Close();
            }
        }

        public static Handler DeserializeXml(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Handler));
            FileStream file = new FileStream(fileName, FileMode.Open);
            Handler result = null;
            try
            {
                result = (Handler)serializer.Deserialize(file);
                // The stored FileName is replaced by the path actually loaded. WriteLog and error
                // messages then refer to this file.
                result.FileName = fileName;
            }
            finally
            {
                file.Close();
            }
            return result;
        }

        public static void SerializeBinary(Handler obj, string fileName)
        {
            System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
            // The existing file is deleted first because FileMode.CreateNew throws if the file is
            // there.
            if (File.Exists(fileName))
                File.Delete(fileName);
            FileStream file = new FileStream(fileName, FileMode.CreateNew);
            try
            {
                formatter.Serialize(file, obj);
            }
            finally
            {
                file.Close();
            }
        }

        public static Handler DeserializeBinary(string fileName)
        {
            System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
            FileStream file = new FileStream(fileName, FileMode.Open);
            Handler result = null;
            try
            {
                result = (Handler)formatter.Deserialize(file);
                // Fields marked [NonSerialized] come back null, including the connection strings.
                // Only FileName is restored here.
                result.FileName = fileName;
            }
            finally
            {
                file.Close();
            }
            return result;
        }

        public static Handler DeserializeBinary(byte[] list)
        {
            System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(list);
            Handler result = null;
            try
            {
                // Unlike the file overload, no FileName is set, so it stays null after loading.
                result = (Handler)formatter.Deserialize(ms);
            }
            finally
            {
                ms.Close();
            }
            return result;
        }
        #endregion

        #region ICloneable 成员

        public object Clone()
        {
            // This is a shallow copy. The clone shares TableMappingCollection, the SysConfig and
            // DeleteTable tables, Conn and the event subscribers, and keeps the same ID, so
            // changes to these shared objects show in both.
            return this.MemberwiseClone();
        }
        #endregion

    }
}
