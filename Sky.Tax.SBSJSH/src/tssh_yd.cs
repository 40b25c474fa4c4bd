/*
 * Maps rows of the tssh_yd table and provides set-based operations on them. The static methods
 * filter by enterprise code and batch, and optionally by declaration month, to read, relocate or
 * soft-delete rows; each of them touches only rows whose delstatus is 0. An instance built from a
 * queried row can look up the declaration row it refers to and write back a changed yddm. Each
 * method creates its own SqlHelper, so no state is shared between calls.
 */
#region

using System;
using System.Data;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Factory;

#endregion

namespace Sky.Tax.SBSJSH
{
    /// <summary>
    /// 异动:业务库 tssh_yd 表的一行,记下某申报表(tablename)中一条申报数据(sbny、pc、sbxh、hgqydm)
    /// 的某一列(colname)的异动代码(yddm)
    /// </summary>
    public class Tssh_yd : ObjectBase
    {
        /// <summary>
        /// Rows are ordered by month, then sequence, then table and column, so all changes for one
        /// declaration line come back next to each other.
        /// </summary>
        const string SQL_BY_PC = "select rowid, * from tssh_yd where delstatus = 0 and hgqydm = @hgqydm and pc = @pc order by sbny, sbxh, tablename, colname";

        /// <summary>
        /// The month is fixed here, so ordering starts at sbxh.
        /// </summary>
        const string SQL_BY_SBNY_PC = "select rowid, * from tssh_yd where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny and pc = @pc order by sbxh, tablename, colname";

        /// <summary>
        /// Rows are changed in place rather than copied, so after a move the source month and batch
        /// no longer return them; deleted rows stay where they were.
        /// </summary>
        const string SQL_MOVE = "update tssh_yd set sbny = @tsbny, pc = @tpc where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny and pc = @pc";

        /// <summary>
        /// Unlike the other statements, this one has no delstatus filter: it finds the row by rowid
        /// alone, so a row cleared after it was loaded is still updated.
        /// </summary>
        const string SQL_UPDATE = "update tssh_yd set yddm = @yddm where rowid = @rowid";

        /// <summary>
        /// This is a soft delete. Only delstatus = 0 rows match, so a second Clear on the same
        /// batch changes nothing.
        /// </summary>
        const string SQL_CLEAR = "update tssh_yd set delstatus = 1 where delstatus = 0 and hgqydm = @hgqydm and pc = @pc";

        static Tssh_yd()
        {
            // Runs once per AppDomain, before the first instance or static member use.
            ElberexCopyRight.Startup();
        }

        public Tssh_yd()
        {
        }

        /// <summary>
        /// Meant for rows from GetByPc, whose select includes rowid so that Save can find the row
        /// again.
        /// </summary>
        public Tssh_yd(DataRow data)
            : base(data)
        {
            Initial();
        }

        /// <summary>行号;尚未写入数据库时为 0</summary>
        [Column("rowid", DbDataType.Int, 8)]
        public long Rowid { get; set; }

        [Column("sbny", DbDataType.String, 6)]
        public string Sbny { get; set; }

        [Column("pc", DbDataType.String, 10)]
        public string Pc { get; set; }

        [Column("sbxh", DbDataType.Int, 8)]
        public int Sbxh { get; set; }

        [Column("hgqydm", DbDataType.String, 10)]
        public string Hgqydm { get; set; }

        /// <summary>异动数据所在的申报表</summary>
        [Column("tablename", DbDataType.String, 50)]
        public string Tablename { get; set; }

        /// <summary>异动的列</summary>
        [Column("colname", DbDataType.String, 50)]
        public string Colname { get; set; }

        /// <summary>异动代码(系统库 dm_tssh_yd)</summary>
        [Column("yddm", DbDataType.String, 10)]
        public string Yddm { get; set; }

        /// <summary>
        /// 企业某批次的异动(未删除),按申报年月、申报序号排列
        /// </summary>
        public static DataTable GetByPc(string hgqydm, string pc)
        {
            SqlHelper helper = new SqlHelper();
            return helper.ExecuteDatatable(SQL_BY_PC, helper.Parameter("@hgqydm", hgqydm), helper.Parameter("@pc", pc));
        }

        /// <summary>
        /// 企业某申报年月某批次的异动(未删除)
        /// </summary>
        public static DataTable GetByPc(string hgqydm, string sbny, string pc)
        {
            SqlHelper helper = new SqlHelper();
            return helper.ExecuteDatatable(SQL_BY_SBNY_PC, helper.Parameter("@hgqydm", hgqydm), helper.Parameter("@sbny", sbny), helper.Parameter("@pc", pc));
        }

        /// <summary>
        /// 把企业某申报年月某批次的异动转到目标年月、批次,返回转移的条数
        /// </summary>
        public static int Move(string hgqydm, string sbny, string pc, string targetSbny, string targetPc)
        {
            SqlHelper helper = new SqlHelper();
            return helper.ExecuteNonQuery(new string[] { SQL_MOVE }, new[] { helper.Parameter("@hgqydm", hgqydm), helper.Parameter("@sbny", sbny), helper.Parameter("@pc", pc),
                helper.Parameter("@tsbny", targetSbny), helper.Parameter("@tpc", targetPc) });
        }

        /// <summary>
        /// 清除企业某批次的异动(置删除标记),返回清除的条数
        /// </summary>
        public static int Clear(string hgqydm, string pc)
        {
            SqlHelper helper = new SqlHelper();
            return helper.ExecuteNonQuery(new string[] { SQL_CLEAR }, new[] { helper.Parameter("@hgqydm", hgqydm), helper.Parameter("@pc", pc) });
        }

        /// <summary>
        /// 异动数据所在的申报数据行(带 rowid);已不存在时为 null
        /// </summary>
        public DataRow GetSourceRow()
        {
            SqlHelper helper = new SqlHelper();
            // The table name is built into the SQL text, while the four key values stored on this
            // change are passed as parameters along with the delstatus filter.
            DataTable dt = helper.ExecuteDatatable("select rowid, * from " + Tablename + " where delstatus = 0 and sbny = @sbny and pc = @pc and sbxh = @sbxh and hgqydm = @hgqydm",
                helper.Parameter("@sbny", Sbny), helper.Parameter("@pc", Pc), helper.Parameter("@sbxh", Sbxh), helper.Parameter("@hgqydm", Hgqydm));
            // If several rows match, only the first one is returned.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// 把改过的异动代码写回数据库
        /// </summary>
        public void Save()
        {
            SqlHelper helper = new SqlHelper();
            // Only yddm is written back; changes to any other property are not saved.
            helper.ExecuteNonQuery(new string[] { SQL_UPDATE }, new[] { helper.Parameter("@yddm", Yddm), helper.Parameter("@rowid", Rowid) });
        }
    }
}
