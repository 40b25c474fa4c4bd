/*
 * Read-mostly view of a permission node: ids, display name, MenuType, icon, parent and child
 * links, assembly and class to load, arguments and bound PermEvent; only ParentNode, Visible and
 * Enabled are settable.
 */
using System.Drawing;

namespace Sky.Framework
{
    /// <summary>
    /// 系统权限接口
    /// </summary>
    public interface ISysPerm
    {
        string ID { get; }

        string PermID { get; }

        string DisplayName { get; }

        MenuType MenuType { get; }

        System.Drawing.Image Icon { get; }

        string IconKey { get; }

        string ParentID { get; }

        /// <summary>
        /// Typed as the SysPerm class, not ISysPerm, so a parent must be a SysPerm.
        /// </summary>
        SysPerm ParentNode { get; set; }

        SysPermCollection ChildPerms { get; }

        string AssemblyFile { get; }

        string ClassName { get; }

        string Arguments { get; }

        int GroupIndex { get; }

        bool Visible { get; set; }

        bool Enabled { get; set; }

        string SortCode { get; }

        string Remark { get; }

        /// <summary>
        /// 权限绑定的方法
        /// </summary>
        PermEventDelegate PermEvent { get; }
    }
}
