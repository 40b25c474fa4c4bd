using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sky.Framework.Helper;
using Sky.Tax.Factory;

namespace Sky.Tax.ExtFactory
{
    /// <summary>
    /// 业务库中一张以 id 为键的表:读出、按列查重、加入或修改一行、删除一行(SQL 均带参数)
    /// </summary>
    public class TbInfo
    {
        private readonly IDatabaseAccess _db;

        public TbInfo(string tableName)
        {
            TableName = tableName;
            _db = SqlHelper.Create();
        }

        public string TableName { get; private set; }

        /// <summary>表中的全部行</summary>
        public DataTable Select(string orderBy)
        {
            return _db.ExecuteDatatable(string.Format("select * from {0} order by {1}", TableName, orderBy));
        }

        /// <summary>除 exceptId 那一行外,column 列有无值为 value 的行</summary>
        public bool Exists(string column, string value, string exceptId)
        {
            string sql = string.Format("select count(*) from {0} where {1} = @value and id <> @id", TableName, column);
            using (DbConnection conn = _db.CreateConnection())
            using (DbCommand cmd = Command(conn, sql, "@value", value, "@id", exceptId ?? ""))
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        /// <summary>id 为空时加入一行(新的 id),否则修改该行;返回行的 id</summary>
        public string Save(string id, IDictionary<string, object> values)
        {
            List<string> cols = new List<string>(values.Keys);
            List<object> args = new List<object>();
            string sql;
            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString();
                sql = string.Format("insert into {0} (id, {1}) values (@id, @{2})", TableName, string.Join(", ", cols.ToArray()), string.Join(", @", cols.ToArray()));
            }
            else
            {
                sql = string.Format("update {0} set {1} = @{1}", TableName, cols[0]);
                for (int i = 1; i < cols.Count; i++)
                    sql += string.Format(", {0} = @{0}", cols[i]);
                sql += " where id = @id";
            }
            args.Add("@id");
            args.Add(id);
            foreach (string col in cols)
            {
                args.Add("@" + col);
                args.Add(values[col]);
            }
            using (DbConnection conn = _db.CreateConnection())
            using (DbCommand cmd = Command(conn, sql, args.ToArray()))
                cmd.ExecuteNonQuery();
            return id;
        }

        /// <summary>删除一行</summary>
        public void Delete(string id)
        {
            using (DbConnection conn = _db.CreateConnection())
            using (DbCommand cmd = Command(conn, string.Format("delete from {0} where id = @id", TableName), "@id", id))
                cmd.ExecuteNonQuery();
        }

        /// <summary>在连接上(未打开时打开)建立命令;nameValues 为参数名与值,依次成对</summary>
        internal static DbCommand Command(DbConnection conn, string sql, params object[] nameValues)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)nameValues[i];
                p.Value = nameValues[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
