using System.Data.Common;
using Sky.Framework.Helper;

namespace Sky.Tax.Factory
{
    /// <summary>
    /// 业务数据库的访问组件：运行环境打开业务数据库后用 SetBizHelper 设入，其余代码用 Create() 或 Instance() 取得
    /// </summary>
    public partial class SqlHelper
    {
        private static IDatabaseAccess _bizHelper;

        /// <summary>
        /// 设置业务数据库的访问组件（TaxRunning.SetBizSqlHelper 调用）
        /// </summary>
        public static void SetBizHelper(IDatabaseAccess helper)
        {
            _bizHelper = helper;
        }

        /// <summary>
        /// 业务数据库的访问组件，尚未设置时为 null
        /// </summary>
        public static IDatabaseAccess Create()
        {
            return _bizHelper;
        }

        /// <summary>
        /// 当前业务数据库的访问组件实例(见 SqlHelper.Instance.cs)
        /// </summary>
        public static SqlHelper Instance()
        {
            return new SqlHelper();
        }
    }
}
