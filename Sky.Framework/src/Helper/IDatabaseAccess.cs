/*
 * Defines what a database back end must offer. It reports its kind through DBType and keeps a
 * connection string and command timeout. It builds ADO.NET connections, adapters, readers and
 * parameters, and runs SQL text, returning affected-row counts, data sets, tables, rows or
 * scalars. Further members produce keys and ids, count rows or test whether they exist, check a
 * connection, and format a date column by DateFormatType. It can also read, test, create or alter
 * table schemas, given either as TableSchema or as IDataTable of IDataColumn.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

namespace Sky.Framework.Helper
{
    /// <summary>
    ///  连接数据库的接口
    /// </summary>
    public interface IDatabaseAccess
    {
        #region 数据库相关部份

        string CHAR_OPERRATOR_ADD { get; }

        string CHAR_OPERRATOR_IFNULL { get; }

        string CHAR_OPERRATOR_SUBSTR { get; }

        string CHAR_OPERRATOR_LENGTH { get; }

        string CHAR_OPERRATOR_ISNULL { get; }

        string CKRQ_OPERATOR { get; }

        /// <summary>
        /// 数据库操作超时 CommandTimeout
        /// </summary>
        int CommandTimeout { get; set; }

        string ConnectionString { get; set; }

        DbConnection CreateConnection();

        /// <summary>
        /// 数据库种类
        /// </summary>
        DatabaseType DBType { get; }

        DbDataAdapter CreateDataAdapter();

        /// <summary>
        /// Returns nothing, so the adapter passed in is the only thing it can act on; in ADO.NET a
        /// DbCommandBuilder derives an adapter's insert, update and delete commands from its select
        /// command.
        /// </summary>
        void CreateDbCommandBuilder(DbDataAdapter adapter);

        SafeDataReader CreateDataReader(string commandText);

        IDbDataParameter CreateParameter(string name, string typeName, int size, string sourceColumn);

        /// <summary>
        /// A call with only a string binds to this overload rather than the params DbParameter
        /// overload, because C# prefers the form without expanded params.
        /// </summary>
        int ExecuteNonQuery(string commandText);

        int ExecuteNonQuery(System.Collections.Generic.List<string> commandTextList);

        /// <summary>以 paras 为参数执行一条命令,返回影响行数</summary>
        int ExecuteNonQuery(string commandText, params System.Data.Common.DbParameter[] paras);

        int ExcuteNonQueryByTrans(string commandText);

        int ExcuteNonQueryByTrans(System.Collections.Generic.List<string> commandTextList);

        int ExcuteNonQueryByTrans(List<string> commandTextList,
                                    int frequence,
                                    Delegate callback,
                                    params object[] args);

        DataSet ExecuteDataset(string commandText);

        /// <summary>
        /// ExecuteDatatable("sql") with no parameters binds here, not to the params overload below,
        /// by the same C# overload rule.
        /// </summary>
        DataTable ExecuteDatatable(string commandText);

        DataTable ExecuteDatatable(string commandText, params System.Data.Common.DbParameter[] paras);

        DataRow ExecuteDatarow(string commandText);

        object ExecuteScalar(string commandText);

        string ExecuteScalarString(string commandText);

        int GetPK(string tableName, string columnName);

        int GetPK(string tableName, string columnName, int minValue, int maxValue);

        int GetInsertedPK(string tableName);

        string GetIndexId(string tableName, string columnName, string m_where);

        string GetIndexId(string tableName, string columnName, string m_where, int amplitude);

        /// <summary>
        /// 检查指定编号　Row是否存在
        /// </summary>
        bool DataRowExists(string tableName, string m_where);

        /// <summary>
        /// 获取相关数据行数
        /// </summary>
        int DataRowCount(string tableName, string m_where);

        string NewGUID();

        /// <summary>
        /// errorInfo is passed by ref, so the caller must assign it before the call, and the
        /// implementation can write text back into it.
        /// </summary>
        bool TestingConnection(ref string errorInfo);

        string GetSubSqlDate(string colname, DateFormatType type);

        TableSchema GetDbSchemaTable(string tableName);

        bool TableExists(string tableName);

        int CreateTable(TableSchema tableSchema);

        /// <summary>
        /// IDataTable is not covariant in T, so an IDataTable of a concrete column class does not
        /// convert to IDataTable&lt;IDataColumn&gt; and fits only the TableSchema overload.
        /// </summary>
        int CreateTable(IDataTable<IDataColumn> tableSchema);

        int AlterTable(TableSchema tableSchema);

        int AlterTable(IDataTable<IDataColumn> tableSchema);

        #endregion
    }
}
