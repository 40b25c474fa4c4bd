/*
 * Holds one row of the categoryvalue table and writes it back. The base SoftConfig is built from a
 * DataRow, which is null for a value not yet saved. Save picks the insert or the update statement
 * by whether ID is empty.
 */
using System.Data;
using Sky.Framework;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.RunTime
{
    #region 类别值
    /// <summary>类别值</summary>
    public class CategoryValue : SoftConfig
    {
        const string SQL_INSERT = "insert into categoryvalue (id, categoryid, parentid, itemkey, displayname, itemvalue, indexid, sortcode, remark) "
            + "values (@id, @categoryid, @parentid, @itemkey, @displayname, @itemvalue, @indexid, @sortcode, @remark)";

        const string SQL_UPDATE = "update categoryvalue set categoryid = @categoryid, parentid = @parentid, itemkey = @itemkey, displayname = @displayname, "
            + "itemvalue = @itemvalue, indexid = @indexid, sortcode = @sortcode, remark = @remark where id = @id";

        /// <summary>
        /// Each type has its own static constructor, so Startup runs again here.
        /// </summary>
        static CategoryValue()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 由 categoryvalue 表的一行创建;row 为 null 时是尚未保存的新值
        /// </summary>
        public CategoryValue(DataRow row)
            : base(row)
        {
        }

        /// <summary>
        /// 保存:新值(没有编号)取新编号插入,其余按编号修改
        /// </summary>
        public void Save()
        {
            // An empty ID marks an unsaved value. A value read from the table keeps its id and is
            // updated in place, matched by that id.
            bool isNew = string.IsNullOrEmpty(ID);
            if (isNew)
            {
                // The id is set before the query runs, so the insert stores it and the object
                // keeps it. If the insert then throws, ID stays set, and a later Save on the same
                // object issues an update instead.
                ID = SysDBHelper.DbHelper.NewGUID();
            }
            SysDBHelper.DbHelper.ExecuteNonQuery(isNew ? SQL_INSERT : SQL_UPDATE,
                SysDBHelper.Parameter("@id", ID),
                SysDBHelper.Parameter("@categoryid", CategoryId),
                SysDBHelper.Parameter("@parentid", Parentid),
                SysDBHelper.Parameter("@itemkey", ItemKey),
                SysDBHelper.Parameter("@displayname", DisplayName),
                SysDBHelper.Parameter("@itemvalue", ItemValue),
                SysDBHelper.Parameter("@indexid", IndexId),
                SysDBHelper.Parameter("@sortcode", SortCode),
                SysDBHelper.Parameter("@remark", Remark));
        }
    }
    #endregion
}
