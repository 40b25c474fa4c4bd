/*
 * Base for per-engine database upgraders. A derived constructor sets iHelper and DbType.
 * InitialSql then picks the scripts for that engine and version range, and Execute runs them one
 * by one through the helper while raising progress. UpdateDBVersion records the new version. The
 * abstract backup, existence, reset and clear steps let each engine decide where the statements
 * run and how the result reaches the source.
 */
using System;
using System.Data;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.UpdateService.Util;
using Log = Sky.UpdateService.Util.Log;

namespace Sky.UpdateService.DataBase
{
    /// <summary>
    /// 数据库基类
    /// </summary>
    public abstract class DBBase
    {
        /// <summary>
        /// Null until a derived constructor assigns it; every SQL method here calls it without a
        /// null check.
        /// </summary>
        protected IDatabaseAccess iHelper = null;

        private UpdateProgessEventHandler _updateProgess = null;

        /// <summary>
        /// 适时进度事件
        /// </summary>
        public event UpdateProgessEventHandler UpdateProgess
        {
            add
            {
                // Handlers are added and removed under a lock on this instance, so concurrent
                // subscriptions do not lose one another.
                lock (this)
                {
                    _updateProgess += value;
                }
            }

            remove
            {
                lock (this)
                {
                    _updateProgess -= value;
                }
            }
        }

        DatabaseType _dbType = DatabaseType.Sqlite;
        /// <summary>
        /// 数据库类型
        /// </summary>
        public DatabaseType DbType
        {
            get { return _dbType; }
            protected set { _dbType = value; }
        }

        private int _affectCount=0;
        /// <summary>
        /// 成功执行过的sql语句数量
        /// </summary>
        public int AffectCount
        {
            get { return _affectCount; }
            private set { _affectCount = value; }
        }

        private int _errorCount = 0;
        /// <summary>
        /// 执行出错的sql语句数量
        /// </summary>
        public int ErrorCount
        {
            get { return _errorCount; }
            private set { _errorCount = value; }
        }

        DBSqlCollection _sqlList = new DBSqlCollection();
        /// <summary>
        /// 升级语句集合
        /// </summary>
        public DBSqlCollection SqlList
        {
            get { return _sqlList; }
            set { _sqlList = value; }
        }

        /// <summary>
        /// 初始化sql列表
        /// </summary>
        /// <param name="sqlCollection"></param>
        /// <param name="tv"></param>
        /// <param name="cv"></param>
        public void InitialSql(DBSqlCollection sqlCollection,DBVersion tv,DBVersion cv)
        {
            // A null collection leaves SqlList unchanged; matching scripts are appended to what is
            // already there, so a second call adds them again.
            if (sqlCollection != null)
            {
                sqlCollection.Sort(true);
                foreach (DBSql dbsql in sqlCollection)
                {
                    // Scripts for another engine are skipped, so one mixed collection can feed
                    // every subclass.
                    if (dbsql.DbType != DbType)
                    {
                        continue;
                    }
                    // Keeps a script only when Check places its version above the current version
                    // cv and up to the target tv.
                    if (dbsql.Check(tv, cv))
                    {
                        this.SqlList.Add(dbsql);
                    }
                }
            }
        }

        /// <summary>
        /// 执行数据库升很
        /// </summary>
        public virtual void Execute()
        {
            // Counters restart on each call, so they describe only the latest run.
            AffectCount = 0;
            ErrorCount = 0;
            // One args object is reused for every statement and for its failure report, so a
            // handler sees its fields change between calls.
            UpdateProgessEventArgs e = new UpdateProgessEventArgs();
            SqlList.Sort(true);
            foreach (DBSql dbsql in SqlList)
            {
                if (_updateProgess != null)
                {
                    e.Key = dbsql.KB_ID;
                    // Only a Remark of exactly "" gets the placeholder message; a null Remark
                    // passes through as null.
                    e.Msg = dbsql.Remark == "" ? "未说明。" : dbsql.Remark;
                    // Share of statements already finished, by integer division: with 3 statements
                    // the reports are 0, 33 and 66, and the loop never reports 100.
                    e.Progress = (_affectCount + _errorCount) * 100 / SqlList.Count;

                    _updateProgess(this, e);
                }

                // A failing statement is counted, reported again with the same key and progress,
                // and logged, and the loop goes on; nothing is rolled back here.
                try
                {
                    iHelper.ExecuteNonQuery(dbsql.Sql);
                    AffectCount++;
                }
                catch (Exception ex)
                {
                    ErrorCount++;

                    if (_updateProgess != null)
                    {
                        e.Msg = "更新失败。";
                        _updateProgess(this, e);
                    }
                    Log.WriteLog(dbsql.Sql, ex.Message);
                }
            }
        }

        /// <summary>
        /// 备份原有数据库
        /// </summary>
        public abstract void BackupDB();

        /// <summary>
        /// 数据库是否存在
        /// </summary>
        /// <returns></returns>
        public abstract bool DBExists();

        /// <summary>
        /// 重设数据库
        /// </summary>
        public abstract void ResetDB(); 

        /// <summary>
        /// 清除临时资源
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// 创建dbversion表
        /// </summary>
        /// <returns></returns>
        public void CreateDBVersionTable()
        {
            string strSql = string.Empty;
            try
            {
                // A failure, for example because the table already exists, is only logged with its
                // SQL.
                strSql = string.Format(@"CREATE TABLE [{0}] (
	                            [{1}] [varchar] (10) NULL ,
	                            [dbtime] [datetime] NULL ,
                                [productid] [int] NULL
                        ) ", "dbversion", "dbv");
                iHelper.ExecuteNonQuery(strSql);
            }
            catch (Exception ex)
            {
                Log.WriteLog(strSql);
            }
        }

        /// <summary>
        /// 修改dbversion表
        /// </summary>
        /// <returns></returns>
        public void AlterDBVersionTable()
        {
            string strSql = string.Empty;
            try
            {
                // Drops and recreates dbversion in one batch, discarding any rows it held.
                strSql = string.Format(@"drop table if exists [{0}];
                                CREATE TABLE [{0}] (
	                            [{1}] [varchar] (10) NULL ,
	                            [dbtime] [datetime] NULL ,
                                [productid] [int] NULL
                        ) ", "dbversion", "dbv");
                iHelper.ExecuteNonQuery(strSql);
            }
            catch (Exception ex)
            {
                Log.WriteLog(strSql);
            }
        }

        /// <summary>
        /// 跟新数据库版本
        /// </summary>
        /// <returns></returns>
        public virtual int UpdateDBVersion(string v, int productId)
        {
            // Probe query: 1<>1 returns no rows, so it fails only when the table or the dbv column
            // is missing, and that failure triggers creation.
            string strSql = string.Format("select {0} from {1} where 1<>1",
                                   "dbv", "dbversion");
            try
            {
                iHelper.ExecuteDatatable(strSql);
            }
            catch
            {
                CreateDBVersionTable();
            }

            // Second probe; a table without productid is rebuilt by AlterDBVersionTable.
            strSql = string.Format("select productid from {0} where 1<>1", "dbversion");
            try
            {
                iHelper.ExecuteDatatable(strSql);
            }
            catch
            {
                AlterDBVersionTable();
            }

            // Single quotes are doubled inside the literal, so a version 1'2 is written as '1''2'.
            string safeVersion = v == null ? null : v.Replace("'", "''");
            // Deletes every row before inserting, so the table keeps a single row with the latest
            // version, time and product.
            strSql = "delete from {0};\n insert into {0} ({1},dbtime,productid) values ('{2}','{3}',{4});";
            strSql = string.Format(strSql, "dbversion", "dbv", safeVersion,
                                  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), productId);
            return iHelper.ExecuteNonQuery(strSql);
        } 
    }
}
