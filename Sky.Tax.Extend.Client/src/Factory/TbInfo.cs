/*
 * Provides generic row access to one business table keyed by a string id column, all through the
 * SqlHelper instance taken at construction. Table and column names are formatted into the SQL
 * text, while values and ids are passed as parameters. Save builds either an insert with a fresh
 * GUID or an update, using the keys of the given dictionary as the columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sky.Tax.Factory;

namespace Sky.Tax.ExtFactory
{
    /// <summary>
    /// 业务库中一张以 id 为键的表:读出、按列查重、加入或修改一行、删除一行(SQL 均带参数)
    /// </summary>
    public class TbInfo
    {
        private readonly SqlHelper _db;

        public TbInfo(string tableName)
        {
            TableName = tableName;
            _db = SqlHelper.Instance();
        }

        public string TableName { get; private set; }

        /// <summary>表中的全部行</summary>
        public DataTable Select(string orderBy)
        {
            // orderBy is inserted as given, so it must be a valid column list for this table.
            return _db.ExecuteDatatable(string.Format("select * from {0} order by {1}", TableName, orderBy));
        }

        /// <summary>除 exceptId 那一行外,column 列有无值为 value 的行</summary>
        public bool Exists(string column, string value, string exceptId)
        {
            string sql = string.Format("select count(*) from {0} where {1} = @value and id <> @id", TableName, column);
            // A null exceptId becomes an empty string, so for a row not yet saved every row with a
            // non-empty id is checked.
            return Convert.ToInt32(_db.ExecuteDatatable(sql, _db.Parameter("@value", value), _db.Parameter("@id", exceptId ?? "")).Rows[0][0]) > 0;
        }

        /// <summary>id 为空时加入一行(新的 id),否则修改该行;返回行的 id</summary>
        public string Save(string id, IDictionary<string, object> values)
        {
            List<string> cols = new List<string>(values.Keys);
            string sql;
            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString();
                // For columns a and b this gives: insert into T (id, a, b) values (@id, @a, @b).
                sql = string.Format("insert into {0} (id, {1}) values (@id, @{2})", TableName, string.Join(", ", cols.ToArray()), string.Join(", @", cols.ToArray()));
            }
            else
            {
                // values must hold at least one entry, because cols[0] is read. Columns a and b
                // give: update T set a = @a, b = @b where id = @id.
                sql = string.Format("update {0} set {1} = @{1}", TableName, cols[0]);
                for (int i = 1; i < cols.Count; i++)
                    sql += string.Format(", {0} = @{0}", cols[i]);
                sql += " where id = @id";
            }
            List<DbParameter> paras = new List<DbParameter> { _db.Parameter("@id", id) };
            foreach (string col in cols)
                paras.Add(_db.Parameter("@" + col, values[col] ?? DBNull.Value));
            _db.ExecuteNonQuery(new[] { sql }, paras.ToArray());
            return id;
        }

        /// <summary>删除一行</summary>
        public void Delete(string id)
        {
            _db.ExecuteNonQuery(new[] { string.Format("delete from {0} where id = @id", TableName) }, new[] { _db.Parameter("@id", id) });
        }
    }
}
