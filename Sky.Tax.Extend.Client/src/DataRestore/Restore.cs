using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sky.Framework.Helper;

namespace Sky.Tax.DataRestore
{
    /// <summary>
    /// 从申报数据备份(SBSJBackup 写出的数据库副本,含表 sbsj_backup)恢复业务数据库的各表
    /// </summary>
    public class Restore
    {
        /// <summary>
        /// Target business database; RestoreFrom opens its own connection from it for the attach
        /// and the copy.
        /// </summary>
        private readonly IDatabaseAccess _target;

        public Restore(IDatabaseAccess target)
        {
            _target = target;
        }

        /// <summary>备份文件的备份时间;不是申报数据备份时为 null</summary>
        public static string GetBackupTime(string file)
        {
            // A DbException while opening or querying the file counts as "not a backup" and gives
            // null, the same as a file without the marker table.
            try
            {
                SqliteHelper db = new SqliteHelper(file);
                if (!db.TableExists("sbsj_backup"))
                    return null;
                // With several marker rows, the latest backuptime is returned.
                return db.ExecuteScalarString("select max(backuptime) from sbsj_backup");
            }
            catch (DbException)
            {
                return null;
            }
        }

        /// <summary>
        /// Overwrites CommandText on the shared command; schema is main or bak. A table absent from
        /// that schema yields an empty list.
        /// </summary>
        private static List<string> Columns(DbCommand cmd, string schema, string table)
        {
            List<string> columns = new List<string>();
            cmd.CommandText = "pragma " + schema + ".table_info(" + table + ")";
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    columns.Add(reader["name"].ToString());
            }
            return columns;
        }

        /// <summary>
        /// 把备份中与业务库同名的各表的行替换业务库中的行(一个事务),返回恢复的表数
        /// </summary>
        public int RestoreFrom(string file)
        {
            List<string> tables = new List<string>();
            // Every backup table except SQLite internal ones (names like sqlite%) and the marker
            // table is a candidate; only names also present in the target are kept, so extra
            // backup tables are ignored.
            foreach (DataRow row in new SqliteHelper(file).ExecuteDatatable("select name from sqlite_master where type = 'table' and name not like 'sqlite%' and name <> 'sbsj_backup'").Rows)
            {
                if (_target.TableExists(row["name"].ToString()))
                    tables.Add(row["name"].ToString());
            }
            using (DbConnection conn = _target.CreateConnection())
            {
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                // Attaching the backup to this connection as bak lets one insert-select copy
                // across both files; the path is passed as a parameter.
                cmd.CommandText = "attach database @file as bak";
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@file";
                p.Value = file;
                cmd.Parameters.Add(p);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                // All deletes and inserts share this transaction; if any statement throws, it is
                // disposed uncommitted and the target tables keep their old rows.
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    cmd.Transaction = trans;
                    foreach (string table in tables)
                    {
                        // 备份可能来自较早的表结构:只搬两边都有的列
                        List<string> columns = Columns(cmd, "main", table);
                        List<string> saved = Columns(cmd, "bak", table);
                        // Keeps the target's column order and drops target columns the backup
                        // lacks, so backup-only columns are never copied; e.g. main (id, a, b) and
                        // bak (id, a, c) give "id, a".
                        columns.RemoveAll(delegate(string c) { return !saved.Contains(c); });
                        string list = string.Join(", ", columns.ToArray());
                        // The table is emptied before the column check, so a table with no shared
                        // columns ends up empty.
                        cmd.CommandText = "delete from main." + table;
                        cmd.ExecuteNonQuery();
                        if (columns.Count == 0)
                            continue;
                        cmd.CommandText = "insert into main." + table + " (" + list + ") select " + list + " from bak." + table;
                        cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                }
                // The transaction is done, so the command is unbound from it before detaching.
                cmd.Transaction = null;
                cmd.CommandText = "detach database bak";
                cmd.ExecuteNonQuery();
            }
            // The count includes tables that were only emptied.
            return tables.Count;
        }
    }
}
