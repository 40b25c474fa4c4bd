/*
 * Gives every database type the same access methods on top of an ADO.NET DbProviderFactory
 * supplied by a subclass. Most query methods open a fresh connection from NewConnection, build one
 * command through NewCommand with the shared CommandTimeout, and close the connection in a using
 * block before returning. Only connections handed out by CreateConnection, directly or through
 * CreateDataAdapter, are kept in _handedOut until Dispose. The key, count, dbversion and schema
 * helpers compose SQL text from the subclass's operator strings and type names and run it through
 * ExecuteScalarString, ExecuteNonQuery or ExcuteNonQueryByTrans.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// IDatabaseAccess 的通用实现（SqliteHelper、MSSqlHelper、MdbHelper、DBFHelper 的基类）。
    /// 每个操作打开自己的连接、用完即关；CreateConnection 与 CreateDataAdapter 交出的连接在 Dispose 时关闭。
    /// 各数据库的不同之处（提供程序、SQL 片段、类型名）由子类给出。
    /// </summary>
    public abstract class DatabaseAccessBase : IDatabaseAccess, IDisposable
    {
        /// <summary>
        /// Only connections given to callers are listed here; Dispose disposes and clears them, so
        /// a caller must not use such a connection after this object is disposed.
        /// </summary>
        readonly List<DbConnection> _handedOut = new List<DbConnection>();

        #region 子类给出的部份

        public abstract string CHAR_OPERRATOR_ADD { get; }
        public abstract string CHAR_OPERRATOR_IFNULL { get; }
        public abstract string CHAR_OPERRATOR_SUBSTR { get; }
        public abstract string CHAR_OPERRATOR_LENGTH { get; }
        public abstract string CHAR_OPERRATOR_ISNULL { get; }
        public abstract string CKRQ_OPERATOR { get; }
        /// <summary>
        /// Copied into every command by NewCommand, so a change applies only to commands created
        /// afterwards.
        /// </summary>
        public virtual int CommandTimeout { get; set; } = 30;
        public virtual string ConnectionString { get; set; }
        public abstract DatabaseType DBType { get; }

        /// <summary>
        /// 数据库的 ADO.NET 提供程序
        /// </summary>
        protected abstract DbProviderFactory Factory { get; }

        /// <summary>
        /// 把日期列转为 "yyyy-MM-dd HH:mm:ss" 文本的 SQL 表达式
        /// </summary>
        protected abstract string SqlDateText(string colname);

        /// <summary>
        /// 列的 SQL 类型（建表、改表用）
        /// </summary>
        protected virtual string GetColumnType(IDataColumn col)
        {
            // Identity is checked before DataType, so an identity column is always "int
            // identity(1,1)" whatever its type. Any DataType without a case, including Varchar,
            // becomes varchar(Length); for example, Length 30 gives varchar(30).
            if (col.Identity) return "int identity(1,1)";
            switch (col.DataType)
            {
                case DbDataType.Int: return "int";
                case DbDataType.Double: return "float";
                case DbDataType.Numeric: return string.Format("numeric({0},{1})", col.Precision, col.Scale);
                case DbDataType.DateTime: return "datetime";
                case DbDataType.Char: return "char(" + col.Length + ")";
                default: return "varchar(" + col.Length + ")";
            }
        }

        /// <summary>
        /// 修改一列的 SQL
        /// </summary>
        protected virtual string AlterColumnSql(string tableName, IDataColumn col)
        {
            // ColumnSql supplies the full definition, so the not null, default and primary key
            // clauses are repeated in the alter statement.
            return "alter table " + tableName + " alter column " + ColumnSql(col);
        }

        #endregion

        #region 连接与命令

        protected virtual DbConnection NewConnection()
        {
            DbConnection conn = Factory.CreateConnection();
            // ConnectionString is read on each call, so a new value affects only connections
            // created later.
            conn.ConnectionString = ConnectionString;
            return conn;
        }

        protected DbCommand NewCommand(DbConnection conn, string commandText)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = commandText;
            cmd.CommandTimeout = CommandTimeout;
            return cmd;
        }

        /// <summary>
        /// 新的连接（未打开），由本对象在 Dispose 时关闭
        /// </summary>
        public DbConnection CreateConnection()
        {
            DbConnection conn = NewConnection();
            _handedOut.Add(conn);
            return conn;
        }

        /// <summary>
        /// 带 SelectCommand（连接已设）的数据适配器；调用方设置 SelectCommand.CommandText
        /// </summary>
        public DbDataAdapter CreateDataAdapter()
        {
            DbDataAdapter adapter = Factory.CreateDataAdapter();
            // The connection is tracked but not opened; DbDataAdapter.Fill opens a closed
            // connection itself and closes it again afterwards.
            adapter.SelectCommand = NewCommand(CreateConnection(), "");
            return adapter;
        }

        public void CreateDbCommandBuilder(DbDataAdapter adapter)
        {
            DbCommandBuilder builder = Factory.CreateCommandBuilder();
            // The builder is not returned. Attaching it to the adapter is enough for it to
            // generate the insert, update and delete commands that the adapter's Update uses when
            // those commands are not set.
            builder.DataAdapter = adapter;
        }

        /// <summary>
        /// 读取器关闭时连接一并关闭
        /// </summary>
        public SafeDataReader CreateDataReader(string commandText)
        {
            DbConnection conn = NewConnection();
            try
            {
                conn.Open();
                // CloseConnection ties the connection's life to the reader, so the caller must
                // close the SafeDataReader to release it.
                return new SafeDataReader(NewCommand(conn, commandText).ExecuteReader(CommandBehavior.CloseConnection));
            }
            catch
            {
                // Open or ExecuteReader failed, so no reader owns the connection; it is disposed
                // here before the exception is rethrown.
                conn.Dispose();
                throw;
            }
        }

        /// <summary>
        /// typeName 为 DbType 名称（如 String、Int32），或常用的 SQL 类型名（varchar、int、datetime……）
        /// </summary>
        public IDbDataParameter CreateParameter(string name, string typeName, int size, string sourceColumn)
        {
            DbParameter p = Factory.CreateParameter();
            p.ParameterName = name;
            p.DbType = ToDbType(typeName);
            p.Size = size;
            p.SourceColumn = sourceColumn;
            return p;
        }

        static DbType ToDbType(string typeName)
        {
            DbType type;
            // DbType names are tried first, ignoring case, so "string", "Int32" or "datetime" map
            // directly. The switch only sees other names, and any name it does not list, such as
            // "varchar" or "nvarchar", becomes String.
            if (Enum.TryParse(typeName, true, out type)) return type;
            switch (typeName.Trim().ToLower())
            {
                case "int":
                case "integer": return DbType.Int32;
                case "bigint": return DbType.Int64;
                case "datetime":
                case "date": return DbType.DateTime;
                case "numeric":
                case "money": return DbType.Decimal;
                case "float":
                case "real": return DbType.Double;
                case "bit": return DbType.Boolean;
                default: return DbType.String;
            }
        }

        /// <summary>
        /// 检查能否打开连接；失败时 errorInfo 为错误信息
        /// </summary>
        public bool TestingConnection(ref string errorInfo)
        {
            try
            {
                using (DbConnection conn = NewConnection())
                {
                    conn.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                errorInfo = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 关闭交出的连接
        /// </summary>
        public virtual void Dispose()
        {
            foreach (DbConnection conn in _handedOut)
            {
                conn.Dispose();
            }
            _handedOut.Clear();
        }

        #endregion

        #region 执行

        public int ExecuteNonQuery(string commandText)
        {
            return ExecuteNonQuery(commandText, new DbParameter[0]);
        }

        public int ExecuteNonQuery(string commandText, params DbParameter[] paras)
        {
            return Execute(commandText, paras, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 打开自己的连接,以 paras 为参数执行一条命令,用完即关
        /// </summary>
        T Execute<T>(string commandText, DbParameter[] paras, Func<DbCommand, T> run)
        {
            using (DbConnection conn = NewConnection())
            {
                conn.Open();
                DbCommand cmd = NewCommand(conn, commandText);
                cmd.Parameters.AddRange(paras);
                // run executes while the connection is still open; its result is returned only
                // after the using block has closed the connection.
                return run(cmd);
            }
        }

        /// <summary>
        /// 逐条执行（不用事务），返回影响行数之和
        /// </summary>
        public int ExecuteNonQuery(List<string> commandTextList)
        {
            int result = 0;
            using (DbConnection conn = NewConnection())
            {
                // All statements share one connection but no transaction: if one throws, the loop
                // stops, the exception propagates, and the statements before it stay applied.
                conn.Open();
                foreach (string commandText in commandTextList)
                {
                    result += NewCommand(conn, commandText).ExecuteNonQuery();
                }
            }
            return result;
        }

        public int ExcuteNonQueryByTrans(string commandText)
        {
            return ExcuteNonQueryByTrans(new List<string> { commandText }, 0, null);
        }

        public int ExcuteNonQueryByTrans(List<string> commandTextList)
        {
            return ExcuteNonQueryByTrans(commandTextList, 0, null);
        }

        /// <summary>
        /// 在一个事务中逐条执行，任一条出错则回滚并抛出该错误；返回影响行数之和。
        /// frequence 大于 0 且 callback 不为空时，每执行 frequence 条及全部执行完后调用 callback，
        /// 参数为已执行条数，后接 args。
        /// </summary>
        public int ExcuteNonQueryByTrans(List<string> commandTextList, int frequence, Delegate callback, params object[] args)
        {
            int result = 0;
            int done = 0;
            using (DbConnection conn = NewConnection())
            {
                conn.Open();
                DbTransaction trans = conn.BeginTransaction();
                try
                {
                    foreach (string commandText in commandTextList)
                    {
                        DbCommand cmd = NewCommand(conn, commandText);
                        // Setting the transaction on each command keeps every statement inside it,
                        // so Rollback undoes all of them.
                        cmd.Transaction = trans;
                        result += cmd.ExecuteNonQuery();
                        done++;
                        // Trace: 10 statements with frequence 4 call back after statements 4, 8
                        // and 10, each time before Commit. DynamicInvoke passes done followed by
                        // args, so the delegate's parameters must match that list, and it wraps an
                        // exception thrown by the callback in a TargetInvocationException.
                        if (callback != null && frequence > 0 && (done % frequence == 0 || done == commandTextList.Count))
                        {
                            object[] callbackArgs = new object[args.Length + 1];
                            callbackArgs[0] = done;
                            args.CopyTo(callbackArgs, 1);
                            callback.DynamicInvoke(callbackArgs);
                        }
                    }
                    trans.Commit();
                }
                catch
                {
                    // Any failure, in a statement or in the callback, undoes every statement of
                    // the list before the exception is rethrown.
                    trans.Rollback();
                    throw;
                }
            }
            return result;
        }

        public DataSet ExecuteDataset(string commandText)
        {
            DataSet ds = new DataSet();
            using (DbConnection conn = NewConnection())
            {
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = NewCommand(conn, commandText);
                // Fill opens and closes the connection itself and adds one table per result set,
                // named Table, Table1 and so on.
                adapter.Fill(ds);
            }
            return ds;
        }

        public DataTable ExecuteDatatable(string commandText)
        {
            return ExecuteDatatable(commandText, new DbParameter[0]);
        }

        public DataTable ExecuteDatatable(string commandText, params DbParameter[] paras)
        {
            DataTable dt = new DataTable();
            using (DbConnection conn = NewConnection())
            {
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = NewCommand(conn, commandText);
                adapter.SelectCommand.Parameters.AddRange(paras);
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 第一行，没有数据时返回 null
        /// </summary>
        public DataRow ExecuteDatarow(string commandText)
        {
            DataTable dt = ExecuteDatatable(commandText);
            // The whole result set is loaded into a DataTable, and only its first row is kept.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public object ExecuteScalar(string commandText)
        {
            return ExecuteScalar(commandText, new DbParameter[0]);
        }

        protected object ExecuteScalar(string commandText, params DbParameter[] paras)
        {
            return Execute(commandText, paras, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// 没有数据或为空值时返回空串
        /// </summary>
        public string ExecuteScalarString(string commandText)
        {
            object value = ExecuteScalar(commandText);
            // A stored NULL and a missing row both come back as "", the same as an actual empty
            // string value.
            return (value == null || value == DBNull.Value) ? "" : value.ToString();
        }

        protected DbParameter Parameter(string name, object value)
        {
            DbParameter p = Factory.CreateParameter();
            p.ParameterName = name;
            // No DbType is set, so the provider infers it from the value's .NET type.
            p.Value = value;
            return p;
        }

        #endregion

        #region 编号与计数

        /// <summary>
        /// 列的最大值加 1，表中没有数据时为 1
        /// </summary>
        public int GetPK(string tableName, string columnName)
        {
            string max = ExecuteScalarString("select max(" + columnName + ") from " + tableName);
            // max over no rows is NULL, which ExecuteScalarString turns into ""; for example,
            // values 1 to 41 give 42, and an empty table gives 1.
            return max == "" ? 1 : Convert.ToInt32(max) + 1;
        }

        /// <summary>
        /// [minValue, maxValue] 范围内列的最大值加 1，范围内没有数据时为 minValue；超出 maxValue 时出错
        /// </summary>
        public int GetPK(string tableName, string columnName, int minValue, int maxValue)
        {
            string max = ExecuteScalarString(string.Format("select max({0}) from {1} where {0}>={2} and {0}<={3}", columnName, tableName, minValue, maxValue));
            // Rows outside the range are ignored by the where clause. Trace with range 1000 to
            // 1999: rows 1000 to 1005 give 1006, no rows in range give 1000, and a row 1999 gives
            // 2000, which is over maxValue and throws.
            int pk = max == "" ? minValue : Convert.ToInt32(max) + 1;
            if (pk > maxValue)
            {
                throw new Exception(string.Format("表{0}的{1}已超出最大值{2}", tableName, columnName, maxValue));
            }
            return pk;
        }

        /// <summary>
        /// 表中最后插入的行的编号：自增列（没有时为主键列）的最大值
        /// </summary>
        public int GetInsertedPK(string tableName)
        {
            IDataColumn key = null;
            foreach (IDataColumn col in GetDbSchemaTable(tableName).ColumnCollection)
            {
                // Any identity column replaces the current choice, while a primary key column is
                // taken only if nothing is chosen yet. So an identity column wins over keys, and
                // without one the first key column is used.
                if (col.Identity || (col.PrimaryKey && key == null)) key = col;
            }
            if (key == null)
            {
                throw new Exception("表" + tableName + "没有自增列或主键");
            }
            // GetPK returns max plus 1, so subtracting 1 gives the current maximum, and an empty
            // table gives 0.
            return GetPK(tableName, key.ColumnName) - 1;
        }

        public string GetIndexId(string tableName, string columnName, string m_where)
        {
            return GetIndexId(tableName, columnName, m_where, 1);
        }

        /// <summary>
        /// 满足条件的行中列的最大值加上 amplitude，保持原有位数（前补 0）；没有数据时为 amplitude
        /// </summary>
        public string GetIndexId(string tableName, string columnName, string m_where, int amplitude)
        {
            string max = ExecuteScalarString("select max(" + columnName + ") from " + tableName + Where(m_where));
            if (max == "") return amplitude.ToString();
            // The result is padded to the width of the old maximum: "0099" plus 1 gives "0100",
            // while "99" plus 1 gives "100" and grows. With no matching rows the amplitude is
            // returned unpadded, for example "1".
            return (long.Parse(max) + amplitude).ToString().PadLeft(max.Length, '0');
        }

        public bool DataRowExists(string tableName, string m_where)
        {
            return DataRowCount(tableName, m_where) > 0;
        }

        public int DataRowCount(string tableName, string m_where)
        {
            // Convert.ToInt32 accepts whatever numeric type the provider returns for count(*),
            // such as Int32, Int64 or Decimal.
            return Convert.ToInt32(ExecuteScalar("select count(*) from " + tableName + Where(m_where)));
        }

        static string Where(string m_where)
        {
            // m_where is appended as raw SQL; null, empty or blank text means no where clause.
            return (m_where == null || m_where.Trim() == "") ? "" : " where " + m_where;
        }

        public string NewGUID()
        {
            return Guid.NewGuid().ToString();
        }

        #endregion

        #region 业务数据库 dbversion 表

        public int GetProductId()
        {
            object value = ExecuteScalar("select productid from dbversion");
            // 0 when dbversion has no row or productid is NULL.
            return (value == null || value == DBNull.Value) ? 0 : Convert.ToInt32(value);
        }

        public int UpdateProductId(int productId)
        {
            // There is no where clause, so every row of dbversion gets the new productid; the
            // result is the number of rows changed.
            return ExecuteNonQuery("update dbversion set productid=@productid", Parameter("@productid", productId));
        }

        public string GetDBVersion()
        {
            return ExecuteScalarString("select dbv from dbversion");
        }

        #endregion

        #region 日期与表结构

        /// <summary>
        /// 按格式取日期列文本的 SQL 表达式
        /// </summary>
        public string GetSubSqlDate(string colname, DateFormatType type)
        {
            string[] parts;
            switch (type)
            {
                case DateFormatType.YYYY_MM_DD: parts = new[] { "y", "-", "M", "-", "d" }; break;
                case DateFormatType.YYYY_MM_DDChs: parts = new[] { "y", "年", "M", "月", "d", "日" }; break;
                case DateFormatType.YYYY_MM: parts = new[] { "y", "-", "M" }; break;
                case DateFormatType.YYYY_MMChs: parts = new[] { "y", "年", "M", "月" }; break;
                case DateFormatType.MM_DD: parts = new[] { "M", "-", "d" }; break;
                case DateFormatType.MM_DDChs: parts = new[] { "M", "月", "d", "日" }; break;
                case DateFormatType.MM_DD_HH_MM: parts = new[] { "M", "-", "d", " ", "h", ":", "m" }; break;
                case DateFormatType.MM_DD_HH_MMChs: parts = new[] { "M", "月", "d", "日 ", "h", ":", "m" }; break;
                case DateFormatType.HH_MM:
                case DateFormatType.HH_MMChs: parts = new[] { "h", ":", "m" }; break;
                case DateFormatType.YYYY_MM_DD_HH_MM_SS: parts = new[] { "y", "-", "M", "-", "d", " ", "h", ":", "m", ":", "s" }; break;
                case DateFormatType.YYYY_MM_DD_HH_MM_SSChs: parts = new[] { "y", "年", "M", "月", "d", "日 ", "h", ":", "m", "分" }; break;
                case DateFormatType.YYYYMMDD: parts = new[] { "y", "M", "d" }; break;
                // An unlisted format returns the column name unchanged, with no conversion.
                default: return colname;
            }
            string text = SqlDateText(colname);
            List<string> sql = new List<string>();
            foreach (string part in parts)
            {
                // 文本 "yyyy-MM-dd HH:mm:ss" 中各段的起始位置与长度
                int start = "yMdhms".IndexOf(part);
                // Each single letter among y, M, d, h, m, s becomes a substring of text. Its index
                // into "yMdhms" selects the 1-based start from 1, 6, 9, 12, 15, 18, and the length
                // is 4 for the year and 2 otherwise. Every other part, including separators and "日
                // ", is a quoted literal.
                if (part.Length == 1 && start >= 0)
                {
                    sql.Add(string.Format("{0}({1},{2},{3})", CHAR_OPERRATOR_SUBSTR, text, new[] { 1, 6, 9, 12, 15, 18 }[start], start == 0 ? 4 : 2));
                }
                else
                {
                    sql.Add("'" + part + "'");
                }
            }
            // Trace for YYYY_MM with a subclass using substr and +: substr(T,1,4) + '-' +
            // substr(T,6,2), where T is the expression from SqlDateText.
            return string.Join(" " + CHAR_OPERRATOR_ADD + " ", sql.ToArray());
        }

        /// <summary>
        /// 表的列结构（列名、类型、长度、精度、非空、主键、自增）
        /// </summary>
        public TableSchema GetDbSchemaTable(string tableName)
        {
            TableSchema schema = new TableSchema(tableName);
            using (DbConnection conn = NewConnection())
            {
                conn.Open();
                // SchemaOnly returns column metadata without reading rows, and KeyInfo asks the
                // provider for key information so IsKey and IsUnique can be filled in.
                using (DbDataReader reader = NewCommand(conn, "select * from " + tableName).ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                {
                    foreach (DataRow row in reader.GetSchemaTable().Rows)
                    {
                        MyDataColumn col = new MyDataColumn();
                        col.ColumnName = row["ColumnName"].ToString();
                        col.Caption = col.ColumnName;
                        col.DataType = ToDbDataType((Type)row["DataType"]);
                        col.Length = ToInt(row["ColumnSize"]);
                        col.Precision = ToInt(row["NumericPrecision"]);
                        col.Scale = ToInt(row["NumericScale"]);
                        // Schema values the provider leaves as DBNull become 0 or false through
                        // ToInt and ToBool.
                        col.NotNull = !ToBool(row["AllowDBNull"]);
                        col.PrimaryKey = ToBool(row["IsKey"]);
                        col.Identity = ToBool(row["IsAutoIncrement"]);
                        col.Unique = ToBool(row["IsUnique"]);
                        schema.ColumnCollection.Add(col);
                    }
                }
            }
            return schema;
        }

        static int ToInt(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        static bool ToBool(object value)
        {
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        static DbDataType ToDbDataType(Type type)
        {
            if (type == typeof(DateTime)) return DbDataType.DateTime;
            if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)) return DbDataType.Int;
            if (type == typeof(double) || type == typeof(float)) return DbDataType.Double;
            if (type == typeof(decimal)) return DbDataType.Numeric;
            // Every type without a branch, such as string, bool or Guid, becomes Varchar, and
            // wider integers such as long become Int. So a read schema turns a bigint column into
            // Int, and no column is read as Char.
            return DbDataType.Varchar;
        }

        public bool TableExists(string tableName)
        {
            using (DbConnection conn = NewConnection())
            {
                conn.Open();
                foreach (DataRow row in conn.GetSchema("Tables").Rows)
                {
                    // Table names are compared, ignoring case, against the provider's Tables
                    // metadata collection.
                    if (string.Equals(row["TABLE_NAME"].ToString(), tableName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public int CreateTable(TableSchema tableSchema)
        {
            return CreateTable((IDataTable<IDataColumn>)tableSchema);
        }

        public int CreateTable(IDataTable<IDataColumn> tableSchema)
        {
            List<string> cols = new List<string>();
            foreach (IDataColumn col in tableSchema.ColumnCollection)
            {
                cols.Add(ColumnSql(col));
            }
            // Trace with the base GetColumnType: id (Int, Identity, PrimaryKey) and name (Varchar,
            // Length 20, NotNull) give "create table t (id int identity(1,1) primary key, name
            // varchar(20) not null)".
            return ExecuteNonQuery("create table " + tableSchema.TableName + " (" + string.Join(", ", cols.ToArray()) + ")");
        }

        /// <summary>
        /// 按各列的 State 增加、修改、删除列；返回执行的语句数
        /// </summary>
        public int AlterTable(TableSchema tableSchema)
        {
            return AlterTable((IDataTable<IDataColumn>)tableSchema);
        }

        public int AlterTable(IDataTable<IDataColumn> tableSchema)
        {
            List<string> sqlList = new List<string>();
            foreach (IDataColumn col in tableSchema.ColumnCollection)
            {
                // Columns whose State is none of Add, Alter or Drop produce no statement.
                switch (col.State)
                {
                    case ColumnStateType.Add:
                        sqlList.Add("alter table " + tableSchema.TableName + " add " + ColumnSql(col));
                        break;
                    case ColumnStateType.Alter:
                        sqlList.Add(AlterColumnSql(tableSchema.TableName, col));
                        break;
                    case ColumnStateType.Drop:
                        sqlList.Add("alter table " + tableSchema.TableName + " drop column " + col.ColumnName);
                        break;
                }
            }
            ExcuteNonQueryByTrans(sqlList);
            // The count is of statements built, not rows affected; with no changed columns the
            // transaction is empty and 0 is returned.
            return sqlList.Count;
        }

        /// <summary>
        /// 列定义：列名 类型 [not null] [default 值] [primary key]
        /// </summary>
        protected string ColumnSql(IDataColumn col)
        {
            StringBuilder sb = new StringBuilder(col.ColumnName + " " + GetColumnType(col));
            if (col.NotNull) sb.Append(" not null");
            // Default is appended as raw SQL, so a text default must carry its own quotes.
            if (!string.IsNullOrEmpty(col.Default)) sb.Append(" default " + col.Default);
            // The search skips a second primary key clause when GetColumnType has already put one
            // in the type text.
            if (col.PrimaryKey && sb.ToString().IndexOf(" primary key") < 0) sb.Append(" primary key");
            return sb.ToString();
        }

        #endregion
    }
}
