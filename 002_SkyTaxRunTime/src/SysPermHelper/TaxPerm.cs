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
    public class TaxPerm : SysPerm
    {
        const string SQL_ICON_LIST = "select distinct iconid from sysperm where iconid is not null";

        const string SQL_USER_PERMS = "select p.* from sysperm p inner join usrperm u on u.permid = p.permid where u.userid = @userid";

        /// <summary>
        /// 由 sysperm 表的一行创建权限
        /// </summary>
        public TaxPerm(DataRow row)
        {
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
            DataTable rows = SysDBHelper.DbHelper.ExecuteDatatable(SQL_USER_PERMS, SysDBHelper.Parameter("@userid", userId));
            Dictionary<string, TaxPerm> perms = new Dictionary<string, TaxPerm>();
            foreach (DataRow row in rows.Rows)
            {
                TaxPerm perm = new TaxPerm(row);
                perm.ChildPerms = new SysPermCollection();
                perms[perm.PermID] = perm;
            }
            SysPermCollection top = new SysPermCollection();
            foreach (TaxPerm perm in perms.Values)
            {
                TaxPerm parent;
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
                perm.ChildPerms.Sort();
            }
            top.Sort();
            return top;
        }
    }
}
