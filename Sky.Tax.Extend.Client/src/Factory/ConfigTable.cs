/*
 * Exposes shared settings. The system path row is read from the system database on every access.
 * The current period's year and quarter are derived on every access from the session's SBNY, whose
 * first six characters are used as year and month.
 */
using System.Data;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Extend.Factory
{
    /// <summary>
    /// 扩展客户端的公共设置:系统路径(系统库 xt_common 的一行)与当前所属期
    /// </summary>
    public static class ConfigTable
    {
        /// <summary>系统路径的设置行(每次从系统库读出)</summary>
        public static DataRow Common
        {
            get { return SysDBHelper.DbHelper.ExecuteDatatable("select * from xt_common").Rows[0]; }
        }

        /// <summary>当前所属期的年份(当前申报年月的前四位)</summary>
        public static string Current_SSQ_Y
        {
            get { return TaxRunning.Global.UserSetting.SBNY.Substring(0, 4); }
        }

        /// <summary>当前所属期的季度(1-4,由当前申报年月的月份得出)</summary>
        public static int Current_SSQ_Q
        {
            // Maps months 1-3 to 1, 4-6 to 2 and so on; e.g. month 05 gives (5 + 2) / 3 = 2.
            get { return (int.Parse(TaxRunning.Global.UserSetting.SBNY.Substring(4, 2)) + 2) / 3; }
        }
    }
}
