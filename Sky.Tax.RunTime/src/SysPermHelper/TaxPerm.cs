/*
 * Represents one menu permission row from the system database's sysperm table and answers
 * permission queries for a user. The constructor maps a row onto the SysPerm properties. ZipID and
 * ZipTables parse Arguments of the form 'id;table,table' to describe a declaration package. The
 * static methods run SQL through SysDBHelper.DbHelper, joining sysperm with usrperm by user.
 * GetUserPerms turns a user's flat rows into a tree linked by PermID and ParentID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sky.Framework;

namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 税务系统的权限(菜单)项:系统库 sysperm 表的一行
    /// </summary>
    [Serializable]
    public class TaxPerm : SysPerm, ITaxZipInfo
    {
        const string SQL_ICON_LIST = "select distinct iconid from sysperm where iconid is not null";

        const string SQL_PRINT_PERM = SQL_USER_PERMS + " and p.menutype = 0 and (lower(p.arguments) = @table or lower(p.classname) like '%.frm' || @table)";

        /// <summary>
        /// Base query shared by GetUserPerms and SQL_PRINT_PERM. A permission comes back once for
        /// each matching usrperm row of the user.
        /// </summary>
        const string SQL_USER_PERMS = "select p.* from sysperm p inner join usrperm u on u.permid = p.permid where u.userid = @userid";

        /// <summary>
        /// 由 sysperm 表的一行创建权限
        /// </summary>
        public TaxPerm(DataRow row)
        {
            // Each column is read through Convert. A DBNull text column becomes an empty string,
            // while DBNull in menutype, groupindex, visible or enabled makes Convert.ToInt32
            // throw.
            ID = Convert.ToString(row["id"]);
            PermID = Convert.ToString(row["permid"]);
            ParentID = Convert.ToString(row["parentid"]);
            DisplayName = Convert.ToString(row["displayname"]);
            MenuType = (MenuType)Convert.ToInt32(row["menutype"]);
            IconKey = Convert.ToString(row["iconid"]);
            AssemblyFile = Convert.ToString(row["assemblyfile"]);
            ClassName = Convert.ToString(row["classname"]);
            Arguments = Convert.ToString(row["arguments"]);
            GroupIndex = Convert.ToInt32(row["groupindex"]);
            SortCode = Convert.ToString(row["sortcode"]);
            Visible = Convert.ToInt32(row["visible"]) != 0;
            Enabled = Convert.ToInt32(row["enabled"]) != 0;
            Remark = Convert.ToString(row["remark"]);
        }

        /// <summary>
        /// 报文编号:参数 "报文编号;表名,..." 中分号前的数字,没有时为本权限的编号
        /// </summary>
        public int ZipID
        {
            get
            {
                int id;
                // Example: Arguments '12;bd_a,bd_b' splits into '12' and 'bd_a,bd_b', giving 12.
                string[] parts = (Arguments ?? string.Empty).Split(';');
                // When there is no semicolon, or the part before it is not a number, the value
                // falls back to ID.
                if (parts.Length > 1 && int.TryParse(parts[0], out id))
                    return id;
                // If ID is not numeric either, TryParse leaves id at 0, so 0 is returned.
                int.TryParse(ID, out id);
                return id;
            }
        }

        /// <summary>
        /// 报文的申报表:参数中分号后(无分号时为全部)以逗号分隔的表名,标题取自表说明
        /// </summary>
        public Dictionary<string, string> ZipTables
        {
            get
            {
                Dictionary<string, string> tables = new Dictionary<string, string>();
                // Only the last part is used. 'bd_a,bd_b' with no semicolon lists both names, and
                // '12;bd_a' lists only bd_a. Empty entries from doubled or trailing commas are
                // dropped, so a blank Arguments gives an empty dictionary.
                string[] parts = (Arguments ?? string.Empty).Split(';');
                foreach (string name in parts[parts.Length - 1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string table = name.Trim().ToLowerInvariant();
                    TablesRemark remark = TablesRemark.GetTableRemark(table);
                    // Indexer assignment, so a repeated table name overwrites its entry instead of
                    // throwing.
                    tables[table] = remark == null ? table : remark.Alias;
                }
                return tables;
            }
        }

        /// <summary>
        /// 打印用的权限表:各申报表中用户有其录入窗体权限的,录入窗体的权限(参数为表名,或类名为 frm 加表名)对应其表名
        /// </summary>
        public static IDictionary<TaxPerm, string> GetPrintPerms(string userId, IEnumerable<string> tables)
        {
            // Tables for which the user has no matching permission are left out of the result.
            IDictionary<TaxPerm, string> perms = new Dictionary<TaxPerm, string>();
            foreach (string table in tables)
            {
                // Runs one query per table. If several permissions match, only the first returned
                // row is kept.
                DataTable rows = SysDBHelper.DbHelper.ExecuteDatatable(SQL_PRINT_PERM,
                    SysDBHelper.Parameter("@userid", userId), SysDBHelper.Parameter("@table", table.ToLowerInvariant()));
                if (rows.Rows.Count > 0)
                    perms.Add(new TaxPerm(rows.Rows[0]), table);
            }
            return perms;
        }

        /// <summary>
        /// 菜单用到的图标编号(iconid 列)
        /// </summary>
        public static DataTable GetIconList()
        {
            return SysDBHelper.DbHelper.ExecuteDatatable(SQL_ICON_LIST);
        }

        /// <summary>
        /// 用户的权限,按父节点组成树:返回顶层权限,各权限的 ChildPerms 为其子权限,均按分组与排序号排列
        /// </summary>
        public static SysPermCollection GetUserPerms(string userId)
        {
            // Rows are first indexed by PermID, so parents are found whatever order the rows
            // arrive in.
            DataTable rows = SysDBHelper.DbHelper.ExecuteDatatable(SQL_USER_PERMS, SysDBHelper.Parameter("@userid", userId));
            Dictionary<string, TaxPerm> perms = new Dictionary<string, TaxPerm>();
            foreach (DataRow row in rows.Rows)
            {
                TaxPerm perm = new TaxPerm(row);
                perm.ChildPerms = new SysPermCollection();
                // A repeated PermID replaces the earlier object, so that permission appears once
                // in the tree.
                perms[perm.PermID] = perm;
            }
            SysPermCollection top = new SysPermCollection();
            foreach (TaxPerm perm in perms.Values)
            {
                TaxPerm parent;
                // A permission whose ParentID is not in the user's set becomes a top-level entry.
                // This covers roots and permissions whose parent the user lacks.
                if (perms.TryGetValue(perm.ParentID, out parent))
                {
                    perm.ParentNode = parent;
                    parent.ChildPerms.Add(perm);
                }
                else
                {
                    top.Add(perm);
                }
            }
            foreach (TaxPerm perm in perms.Values)
            {
                // Sorting waits until every child has been attached, so each list is sorted once,
                // in full.
                perm.ChildPerms.Sort();
            }
            top.Sort();
            return top;
        }
    }
}
