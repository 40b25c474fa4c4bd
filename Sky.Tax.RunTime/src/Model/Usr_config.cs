/*
 * Reads and updates usr_config rows of the system database through SysDBHelper. GetByUser loads
 * one object per enterprise of a user, ordered by enterprise code; SaveSbny writes back the
 * declaration month of the one row keyed by user and enterprise code. ToString returns the
 * enterprise code, so a list of these objects displays codes.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Model
{
    /// <summary>
    /// 用户设置:系统库 usr_config 表的一行,用户所属的一个企业(海关企业代码)及其当前申报年月
    /// </summary>
    public class Usr_config : ObjectBase
    {
        const string SQL_BY_USER = "select * from usr_config where userid = @userid order by hgqydm";

        const string SQL_SAVE_SBNY = "update usr_config set sbny = @sbny where userid = @userid and hgqydm = @hgqydm";

        [Column("userid", DbDataType.String, 20)]
        public string Userid { get; set; }

        [Column("hgqydm", DbDataType.String, 10)]
        public string Hgqydm { get; set; }

        [Column("sbny", DbDataType.String, 6)]
        public string Sbny { get; set; }

        public Usr_config(DataRow row)
            : base(row)
        {
            Initial();
        }

        /// <summary>
        /// 用户所属的各企业
        /// </summary>
        public static List<Usr_config> GetByUser(string userId)
        {
            List<Usr_config> list = new List<Usr_config>();
            // Parameterized query; a user with no rows gets an empty list, not null.
            foreach (DataRow row in SysDBHelper.DbHelper.ExecuteDatatable(SQL_BY_USER, SysDBHelper.Parameter("@userid", userId)).Rows)
            {
                list.Add(new Usr_config(row));
            }
            return list;
        }

        /// <summary>
        /// 保存当前申报年月
        /// </summary>
        public void SaveSbny()
        {
            // Opens its own connection, which is closed when the using block ends.
            using (DbConnection conn = SysDBHelper.DbHelper.CreateConnection())
            {
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = SQL_SAVE_SBNY;
                cmd.Parameters.Add(SysDBHelper.Parameter("@sbny", Sbny));
                cmd.Parameters.Add(SysDBHelper.Parameter("@userid", Userid));
                cmd.Parameters.Add(SysDBHelper.Parameter("@hgqydm", Hgqydm));
                // When no row matches both Userid and Hgqydm, nothing is updated and no error is
                // raised.
                cmd.ExecuteNonQuery();
            }
        }

        public override string ToString()
        {
            return Hgqydm;
        }
    }
}
