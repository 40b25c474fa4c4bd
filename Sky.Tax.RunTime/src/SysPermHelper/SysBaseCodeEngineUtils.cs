/*
 * Loads every row of a code table from the system database and turns each row into an object of
 * the requested type. The table name is the type's name in lower case, and rows come back sorted
 * by the dm column.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 系统库中的代码表:代码类 T 的各行在与类同名(小写)的表中
    /// </summary>
    public static class SysBaseCodeEngineUtils
    {
        /// <summary>
        /// 代码表的全部代码,按代码排序;T 以数据行构造
        /// </summary>
        public static List<T> GetCollection<T>()
        {
            List<T> list = new List<T>();
            // For T named Dm_tssh_yd the query is select * from dm_tssh_yd order by dm.
            // SysDBHelper.SetDbHelper must have run first.
            foreach (DataRow row in SysDBHelper.DbHelper.ExecuteDatatable("select * from " + typeof(T).Name.ToLowerInvariant() + " order by dm").Rows)
            {
                // Activator picks T's constructor that takes a DataRow; if T has no such
                // constructor, this throws.
                list.Add((T)Activator.CreateInstance(typeof(T), row));
            }
            return list;
        }
    }
}
