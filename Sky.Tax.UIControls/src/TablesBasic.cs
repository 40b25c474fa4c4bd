/*
 * Reads and writes one business table through a SqlHelper shared by all instances, identifying
 * rows by SQLite's rowid. The table description has no rowid column, so the constructor builds one
 * as the primary column used by every write. Filters are SQL text with named parameters: BaseWhere
 * adds deleted-flag, enterprise and period conditions, Where adds the PC and the summary column,
 * and WhereParameters supplies all the values, of which AddParameters binds only those the SQL
 * mentions. Fetch must run first to set the current table; NewRow, Insert, Update and Delete then
 * work one row at a time and keep that table and CurrentRow in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Collections;

using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 所有表操作的基类
    /// </summary>
    internal partial class TablesBasic
    {
        /// <summary>
        /// Static, so one SqlHelper is shared by every table instance.
        /// </summary>
        protected static SqlHelper sqlHelper;

        /// <summary>
        /// Rows from NewRow, keyed by guid, that are not yet in the table; only RemoveNewRow takes
        /// them out. Insert does not.
        /// </summary>
        protected Hashtable _newDataStack;
        private DataTable _dataTable;
        private TablesRemark _tableRemark;
        private ColsRemarkCollection _colsRemarkCollection;

        private int _operateUser;
        private DataRow _currentRow;

        /// <summary>
        /// Startup runs before StaticInitialize, so the shared initialization sees a started
        /// environment.
        /// </summary>
        static TablesBasic()
        {
            ElberexCopyRight.Startup();
            StaticInitialize();
        }

        /// <summary>
        /// 本表已删除的行的 delstatus 值(各申报表只读 delstatus = 0 的行)
        /// </summary>
        private const int DELSTATUS_DELETED = 1;

        /// <summary>
        /// 共用的业务数据库访问组件(总是访问运行环境当前设入的业务库)
        /// </summary>
        private static void StaticInitialize()
        {
            sqlHelper = new SqlHelper();
        }

        /// <summary>
        /// 建立一个业务表的操作类;行以 SQLite 的 rowid 区分
        /// </summary>
        public TablesBasic(TablesRemark tableRemark)
        {
            TableRemark = tableRemark;
            ColsRemarkCollection = tableRemark.Cols;
            // The rowid column is built by hand and kept only in IPrimary, not in the column
            // collection, so DataColumns never includes it and Insert and Update never write it as
            // a data column.
            ColsRemark rowid = new ColsRemark();
            rowid.TableName = tableRemark.Name;
            rowid.Name = "rowid";
            rowid.Alias = "rowid";
            rowid.DataType = DefinedDataType.Parse("int");
            IPrimary = rowid;
            _newDataStack = new Hashtable();
            // New tables start with 1 as the lowest sbxh.
            MinSbxh = 1;
        }

        /// <summary>当前批次;空为全部批次</summary>
        public string PC { get; set; }

        /// <summary>汇总字段(列名);空为不按汇总字段筛选</summary>
        public string SummaryCol { get; set; }

        /// <summary>汇总字段的值</summary>
        public string SummaryColValue { get; set; }

        /// <summary>新增记录的最小申报序号</summary>
        public int MinSbxh { get; set; }

        /// <summary>
        /// 一个值,该值表示本对象在数据库中是表(可增删改),而不是视图
        /// </summary>
        public bool IsTable
        {
            // Asks the database on every read; a view, or any name the database has no table for,
            // gives false.
            get { return sqlHelper.TableExists(TableRemark.Name); }
        }

        /// <summary>表中有无某列</summary>
        public bool HasColumn(string colName)
        {
            // Checks the column descriptions, not the columns of a fetched DataTable, so it works
            // before Fetch.
            return ColsRemarkCollection[colName] != null;
        }

        /// <summary>
        /// 基本条件:未删除,当前企业,当前申报年月(表中有这些列时)
        /// </summary>
        public string BaseWhere
        {
            get
            {
                // For example, a table with delstatus and sbny, with SBNY set and HGQYDM empty,
                // gives "delstatus = 0 and sbny = @sbny". A condition is added only when its
                // setting is non-empty, so an unset setting means no filter on that column.
                string where = HasColumn("delstatus") ? "delstatus = 0" : "1 = 1";
                if (HasColumn("hgqydm") && !string.IsNullOrEmpty(CurrentSetting("HGQYDM")))
                    where += " and hgqydm = @hgqydm";
                if (HasColumn("sbny") && !string.IsNullOrEmpty(CurrentSetting("SBNY")))
                    where += " and sbny = @sbny";
                return where;
            }
        }

        /// <summary>
        /// 取数条件:基本条件,加当前批次与汇总字段的值
        /// </summary>
        public string Where
        {
            get
            {
                string where = BaseWhere;
                if (HasColumn(ColsRemark.COL_PC_DM) && !string.IsNullOrEmpty(PC))
                    where += " and pc = @pc";
                // The summary column name is written into the SQL text; its value is a parameter.
                // With PC "2", SummaryCol "dm" and value "A", the result is BaseWhere plus " and
                // pc = @pc and dm = @summarycolvalue".
                if (!string.IsNullOrEmpty(SummaryCol) && HasColumn(SummaryCol) && !string.IsNullOrEmpty(SummaryColValue))
                    where += " and " + SummaryCol + " = @summarycolvalue";
                return where;
            }
        }

        /// <summary>
        /// Where 与 BaseWhere 中参数的值
        /// </summary>
        public Dictionary<string, object> WhereParameters
        {
            get
            {
                // All four keys are always present, even when a value is null; AddParameters skips
                // keys the SQL does not use and turns null into DBNull.
                Dictionary<string, object> ps = new Dictionary<string, object>();
                ps["@hgqydm"] = CurrentSetting("HGQYDM");
                ps["@sbny"] = CurrentSetting("SBNY");
                ps["@pc"] = PC;
                ps["@summarycolvalue"] = SummaryColValue;
                return ps;
            }
        }

        /// <summary>
        /// 当前登录用户选定的申报年月(SBNY)或企业(HGQYDM);运行环境未建立时为 null
        /// </summary>
        public static string CurrentSetting(string name)
        {
            // Any name other than "SBNY" returns HGQYDM.
            RunningBase running = RunningBase.Global as RunningBase;
            if (running == null || running.UserSetting == null)
                return null;
            return name == "SBNY" ? running.UserSetting.SBNY : running.UserSetting.HGQYDM;
        }

        /// <summary>
        /// 执行查询,参数取 ps 中 SQL 用到的那些
        /// </summary>
        public DataTable Query(string sql, Dictionary<string, object> ps)
        {
            DbDataAdapter adapter = sqlHelper.CreateDataAdapter();
            // Disposing the select command's connection closes it after Fill; the adapter opens a
            // closed connection by itself.
            using (DbConnection conn = adapter.SelectCommand.Connection)
            {
                adapter.SelectCommand.CommandText = sql;
                AddParameters(adapter.SelectCommand, ps);
                // The result table is named after the business table.
                DataTable dt = new DataTable(TableRemark.Name);
                adapter.Fill(dt);
                return dt;
            }
        }

        private static void AddParameters(DbCommand cmd, Dictionary<string, object> ps)
        {
            foreach (KeyValuePair<string, object> p in ps)
            {
                // A key is bound only if its name occurs in the SQL text, ignoring case, so one
                // dictionary can serve statements that use only some of the parameters.
                if (cmd.CommandText.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                DbParameter para = cmd.CreateParameter();
                para.ParameterName = p.Key;
                para.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(para);
            }
        }

        private int Execute(string sql, Dictionary<string, object> ps, bool returnRowid)
        {
            using (DbConnection conn = sqlHelper.CreateConnection())
            {
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                AddParameters(cmd, ps);
                int count = cmd.ExecuteNonQuery();
                // The rowid query has to run on the same open connection as the insert, because
                // last_insert_rowid() reports the last insert made on that connection.
                if (!returnRowid)
                    return count;
                cmd = conn.CreateCommand();
                cmd.CommandText = "select last_insert_rowid()";
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// 按条件读出本表的行(rowid 在前),成为当前表
        /// </summary>
        public DataTable Fetch(string sql)
        {
            _dataTable = Query(sql, WhereParameters);
            // The query must return a rowid column. It is made writable so Insert can store the
            // new rowid in the row.
            _dataTable.Columns[IPrimary.Name].ReadOnly = false;
            return _dataTable;
        }

        /// <summary>
        /// 新建一行(未加入当前表),按 guid 暂存,直到保存或取消
        /// </summary>
        public DataRow NewRow(string guid)
        {
            // Needs a prior Fetch, since the row takes its schema from the current table; the row
            // stays detached until Insert adds it.
            DataRow row = _dataTable.NewRow();
            // Calling again with the same guid replaces the earlier parked row.
            _newDataStack[guid] = row;
            CurrentRow = row;
            return row;
        }

        /// <summary>取消或保存后,不再暂存新行</summary>
        public void RemoveNewRow(string guid)
        {
            _newDataStack.Remove(guid);
        }

        /// <summary>设置当前行</summary>
        public void SetCurrentRow(DataRow row)
        {
            CurrentRow = row;
        }

        /// <summary>本表的列(行中有的)</summary>
        private List<ColsRemark> DataColumns(DataRow row)
        {
            // Keeps only described columns that the row's table has, which leaves out rowid.
            return ColsRemarkCollection.FindAll(c => row.Table.Columns.Contains(c.Name));
        }

        /// <summary>
        /// 新行写入数据库并加入当前表
        /// </summary>
        public void Insert(DataRow row)
        {
            List<ColsRemark> cols = DataColumns(row);
            Dictionary<string, object> ps = new Dictionary<string, object>();
            List<string> names = new List<string>();
            List<string> paras = new List<string>();
            // The parameter number follows the column's position, so skipped columns leave gaps:
            // columns a, b, c with b null give "insert into t (a, c) values (@p0, @p2)".
            for (int i = 0; i < cols.Count; i++)
            {
                // 没有值的列不写,取数据库的默认值
                if (row[cols[i].Name] == DBNull.Value)
                    continue;
                names.Add(cols[i].Name);
                paras.Add("@p" + i);
                ps["@p" + i] = row[cols[i].Name];
            }
            // With returnRowid true, Execute returns the new rowid, which is stored in the row
            // before it joins the table.
            row[IPrimary.Name] = Execute(string.Format("insert into {0} ({1}) values ({2})", TableRemark.Name, string.Join(", ", names.ToArray()), string.Join(", ", paras.ToArray())), ps, true);
            // The row must still be detached, as NewRow leaves it. AcceptChanges marks it
            // unchanged, so a later Update compares against these saved values.
            row.Table.Rows.Add(row);
            row.AcceptChanges();
            CurrentRow = row;
        }

        /// <summary>
        /// 修改过的行写回数据库
        /// </summary>
        public void Update(DataRow row)
        {
            List<ColsRemark> cols = DataColumns(row);
            Dictionary<string, object> ps = new Dictionary<string, object>();
            List<string> sets = new List<string>();
            for (int i = 0; i < cols.Count; i++)
            {
                // 只写改动过的列
                if (row.HasVersion(DataRowVersion.Original) && object.Equals(row[cols[i].Name, DataRowVersion.Original], row[cols[i].Name]))
                    continue;
                sets.Add(cols[i].Name + " = @p" + i);
                ps["@p" + i] = row[cols[i].Name];
            }
            ps["@rowid"] = row[IPrimary.Name];
            // No statement runs when nothing changed, but AcceptChanges still makes the current
            // values the new originals.
            if (sets.Count > 0)
                Execute(string.Format("update {0} set {1} where rowid = @rowid", TableRemark.Name, string.Join(", ", sets.ToArray())), ps, false);
            row.AcceptChanges();
        }

        /// <summary>
        /// 删除一行:有 delstatus 列的表只置删除标记,其余从数据库删去
        /// </summary>
        public void Delete(DataRow row)
        {
            Dictionary<string, object> ps = new Dictionary<string, object>();
            ps["@rowid"] = row[IPrimary.Name];
            ps["@delstatus"] = DELSTATUS_DELETED;
            // Tables with delstatus get a soft delete (delstatus = 1), so BaseWhere hides the row;
            // other tables lose it for good.
            if (HasColumn("delstatus"))
                Execute(string.Format("update {0} set delstatus = @delstatus where rowid = @rowid", TableRemark.Name), ps, false);
            else
                Execute(string.Format("delete from {0} where rowid = @rowid", TableRemark.Name), ps, false);
            // The row is removed from the in-memory table at once, and CurrentRow is cleared if it
            // pointed at that row.
            row.Table.Rows.Remove(row);
            if (CurrentRow == row)
                CurrentRow = null;
        }

        /// <summary>
        /// 库中另有(未删除的)行与本行的主键列值相同时,返回这些主键列;否则返回空列表
        /// </summary>
        public List<ColsRemark> DuplicateKeys(DataRow row)
        {
            List<ColsRemark> keys = ColsRemarkCollection.FindAll(c => c.IsPrimary);
            // A table with no primary columns never reports duplicates.
            if (keys.Count == 0)
                return keys;
            Dictionary<string, object> ps = new Dictionary<string, object>();
            string where = HasColumn("delstatus") ? "delstatus = 0" : "1 = 1";
            // For primary columns hgqydm and dm on a saved row this builds "delstatus = 0 and
            // hgqydm = @k0 and dm = @k1 and rowid <> @rowid". A saved row excludes its own rowid
            // so it does not match itself; a new row has no rowid yet.
            for (int i = 0; i < keys.Count; i++)
            {
                where += string.Format(" and {0} = @k{1}", keys[i].Name, i);
                ps["@k" + i] = row[keys[i].Name];
            }
            if (row[IPrimary.Name] != DBNull.Value)
            {
                where += " and rowid <> @rowid";
                ps["@rowid"] = row[IPrimary.Name];
            }
            DataTable dt = Query(string.Format("select count(*) from {0} where {1}", TableRemark.Name, where), ps);
            // On any match, every primary column is returned, not only the one that clashed.
            return Convert.ToInt32(dt.Rows[0][0]) > 0 ? keys : new List<ColsRemark>();
        }

        /// <summary>
        /// 获取当前表
        /// </summary>
        public DataTable CurrentDataTable
        {
            get
            {
                // Null until the first Fetch; each Fetch replaces it with a new table.
                return _dataTable;
            }
        }


        /// <summary>
        /// Set only by the constructor, to the rowid column.
        /// </summary>
        protected ColsRemark IPrimary
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取或设置当前调用的表的定义
        /// </summary>
        protected TablesRemark TableRemark
        {
            get
            {
                return _tableRemark;
            }
            set
            {
                _tableRemark = value;
            }
        }

        /// <summary>
        /// 获取当前表下的所有列的定义
        /// </summary>
        protected ColsRemarkCollection ColsRemarkCollection
        {
            get
            {
                return _colsRemarkCollection;
            }
            set
            {
                _colsRemarkCollection = value;
            }
        }

        /// <summary>
        /// 获取一个值，该值表示当前行是否可用
        /// </summary>
        public bool IsAvail
        {
            // A row counts as available only when it exists and is not marked Deleted.
            get
            {
                if (this._currentRow == null)
                {
                    return false;
                }
                if (this._currentRow.RowState == DataRowState.Deleted)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 获取一个值，该值表示当前行是否存在
        /// </summary>
        public bool Exist
        {
            // Unlike IsAvail, a row marked Deleted still counts as existing here.
            get
            {
                if (this._currentRow == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 获取指定行的主键值
        /// </summary>
        public string PKValue
        {
            get
            {
                // Returns an empty string when there is no current row. Otherwise the primary
                // column formats the value from the current row.
                if (Exist)
                {
                    return (IPrimary.Literal(this._currentRow));
                }
                return "";
            }
        }

        /// <summary>
        /// 获取或设置数据操作者
        /// </summary>
        public int OperateUser
        {
            get
            {
                return _operateUser;
            }
            set
            {
                _operateUser = value;
            }
        }

        /// <summary>
        /// 获取当前数据表的行
        /// </summary>
        public DataRow CurrentRow
        {
            // NewRow, Insert and Delete change it, and SetCurrentRow is the public way to set it.
            get { return _currentRow; }
            // Only derived table classes may change the current row.
            protected set { _currentRow = value; }
        }
    }
}
