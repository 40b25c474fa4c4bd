/*
 * Loads categories and their values from the categoryvalue table. GetAll reads every distinct
 * non-null categoryid, and for each one the constructor runs a second query that builds one
 * CategoryValue per row, in indexid order. Each category returned by GetAll therefore costs one
 * more database round trip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Sky.Framework;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.RunTime
{
    #region 分类
    /// <summary>分类</summary>
    public class Category : ObjectBase
    {
        /// <summary>
        /// Rows with a null categoryid are skipped, so values that carry no category never appear
        /// as a category of their own.
        /// </summary>
        const string SQL_CATEGORIES = "select distinct categoryid from categoryvalue where categoryid is not null order by categoryid";

        const string SQL_VALUES = "select * from categoryvalue where categoryid = @categoryid order by indexid";

        /// <summary>
        /// Runs Startup once before Category is first used. If it throws, every later use raises
        /// TypeInitializationException.
        /// </summary>
        static Category()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 由分类编号读入分类及其各项类别值
        /// </summary>
        public Category(string id)
        {
            ID = id;
            Values = new List<CategoryValue>();
            // An id with no matching rows gives an empty Values list rather than an error.
            foreach (DataRow row in SysDBHelper.DbHelper.ExecuteDatatable(SQL_VALUES, SysDBHelper.Parameter("@categoryid", id)).Rows)
            {
                Values.Add(new CategoryValue(row));
            }
        }

        /// <summary>
        /// 获取分类的各项类别值(按排序号)
        /// </summary>
        public List<CategoryValue> Values { get; private set; }

        /// <summary>
        /// 系统库中的全部分类
        /// </summary>
        public static List<Category> GetAll()
        {
            List<Category> list = new List<Category>();
            foreach (DataRow row in SysDBHelper.DbHelper.ExecuteDatatable(SQL_CATEGORIES).Rows)
            {
                list.Add(new Category(row[0].ToString()));
            }
            return list;
        }
    }
    #endregion 
}
