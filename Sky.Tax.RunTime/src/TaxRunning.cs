/*
 * Builds and holds the process-wide tax runtime. Initial creates an instance, loads the software
 * settings from the system database, resolves the business database path from the app settings,
 * and only then publishes the instance as the shared Global. Global casts the base global, so it
 * yields null until Initial has run. After startup, Login records the user and loads that user's
 * permissions, while the setters replace the database path, data access component and menu icons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Catch.RunTime;
using Sky.Tax.Extend.RunTime;

namespace Sky.Tax.RunTime
{
	#region 运行时
	/// <summary>运行时</summary>
	public class TaxRunning: RunningBase, ITaxRunning, IExtendRunning, ICatchRunning
	{
		const string SQL_SOFT_CONFIGS = "select * from categoryvalue";

		/// <summary>
		/// 获取全局运行环境
		/// </summary>
		public new static TaxRunning Global
		{
			get { return RunningBase.Global as TaxRunning; }
		}

		/// <summary>
		/// 初始化全局运行环境:系统图标、版本类型,由系统数据库读入软件设置,由程序配置取得业务数据库路径
		/// </summary>
		public static void Initial(int coreVersion, Icon icon, VersionType versionType)
		{
			TaxRunning running = new TaxRunning();
			running.CoreVersion = coreVersion;
			running.Icon = icon;
			running.AppVersionType = versionType;
			// SoftConfigs must be filled here, because VERSION_FLAG reads its FOR_CORPORATION
			// bits.
			running.SoftConfigs = new SoftConfigCollection(SysDBHelper.DbHelper.ExecuteDatatable(SQL_SOFT_CONFIGS));
			// A null or empty connection string leaves the path at whatever the base holds.
			if (!string.IsNullOrEmpty(running.AppSettings.GlobalConnectionString))
			{
				running.PATH_DB_FULL_NAME = running.GetFullPath(running.AppSettings.GlobalConnectionString);
			}
			// The global is set last, so readers of Global never see a half-filled instance.
			RunningBase.Global = running;
		}

		/// <summary>
		/// 按文件名取有效的许可证,没有时为 null。许可证文件的格式与校验密钥都不在本程序中,
		/// 任何文件都无法通过校验,所以总是找不到有效的许可证
		/// </summary>
		public static License GetLicenseByName(string licenseFile)
		{
			return null;
		}

		/// <summary>
		/// 获取界面的核心版本(主界面背景随之不同)
		/// </summary>
		public int CoreVersion { get; private set; }

		/// <summary>
		/// 获取程序的版本类型
		/// </summary>
		public VersionType AppVersionType { get; private set; }

		/// <summary>
		/// 获取写入业务数据库的产品ID:版本类型与适用单位类型的位
		/// </summary>
		public int VERSION_FLAG
		{
			// Bitwise OR of the two flags: a version type of 1 with FOR_CORPORATION 4 gives 5.
			get { return (int)AppVersionType | SoftConfigs.FOR_CORPORATION; }
		}

		/// <summary>
		/// 获取启动时是否提示许可证到期
		/// </summary>
		public bool IsShowLicenseInfo
		{
			get { return true; }
		}

		/// <summary>
		/// 获取菜单图标
		/// </summary>
		public ImageList PermIcons { get; private set; }

		/// <summary>
		/// 获取业务数据库的完整路径
		/// </summary>
		public string GetGlobalConnectionString()
		{
			return PATH_DB_FULL_NAME;
		}

		/// <summary>
		/// 设置业务数据库的完整路径
		/// </summary>
		public void SetGlobalConnectionString(string path)
		{
			PATH_DB_FULL_NAME = path;
		}

		/// <summary>
		/// 设置业务数据库的访问组件
		/// </summary>
		public void SetBizSqlHelper(IDatabaseAccess bizSqlHelper)
		{
			SqlHelper.SetBizHelper(bizSqlHelper);
		}

		public void SetPermIcon(ImageList permIcons)
		{
			PermIcons = permIcons;
		}

		/// <summary>
		/// 记下登录的用户并设置其权限
		/// </summary>
		public void Login(string userId, string userNameCHS)
		{
			UserID = userId;
			UserNameCHS = userNameCHS;
			LoginTime = DateTime.Now;
			Log.OpuserID = userId;
			// Permissions are applied after the user fields are set; a second login overwrites the
			// earlier user and perms.
			SetSysPerms(TaxPerm.GetUserPerms(userId));
		}

		/// <summary>
		/// Runs once, before the type is first used.
		/// </summary>
		static TaxRunning()
		{
                ElberexCopyRight.Startup();
        }
	}
	#endregion
}
