/*
 * Contract for the tax client's runtime environment: on top of IRunningBase it exposes version
 * type, product ID, license prompt flag and menu icons, plus setters for the business database
 * path, its access helper and the icons.
 */
using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 税务客户端的运行环境
    /// </summary>
    public interface ITaxRunning : IRunningBase
    {
        /// <summary>程序的版本类型</summary>
        VersionType AppVersionType { get; }

        /// <summary>写入业务数据库的产品ID</summary>
        int VERSION_FLAG { get; }

        /// <summary>启动时是否提示许可证到期</summary>
        bool IsShowLicenseInfo { get; }

        /// <summary>菜单图标</summary>
        ImageList PermIcons { get; }

        string GetGlobalConnectionString();

        void SetGlobalConnectionString(string path);

        void SetBizSqlHelper(IDatabaseAccess bizSqlHelper);

        void SetPermIcon(ImageList permIcons);
    }
}
