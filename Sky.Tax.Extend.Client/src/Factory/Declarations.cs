/*
 * Writes customs declaration rows into the export table ckbgd, or into the import table jkbgd
 * through the derived class. Save checks each input row for a stored record with the same
 * declaration number and goods code and queues an insert only for new ones. It then runs all
 * queued inserts in one ExecuteNonQuery call. The derived class swaps only the two SQL texts and
 * keeps the same parameter names, so one Save serves both tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;

namespace Sky.Tax.ExtFactory
{
    /// <summary>
    /// 从海关取得的出口报关单写入 ckbgd:每项商品一行,已有(同报关单号与商品代码)的不再写入
    /// </summary>
    public class ExportDeclaration
    {
        /// <summary>
        /// HGSJ, pc 1 and the two zero flags are literal values; all other values come from the
        /// parameters that Save builds.
        /// </summary>
        protected virtual string InsertSql
        {
            get
            {
                return "insert into ckbgd (id, bgdh, ckrq, spdm, spmc, jldw, jldw_mc, cksl, mylaj, source_flag, hgqydm, sbny, pc, delstatus, datastatus, adder, addtime) "
                    + "values (@id, @bgdh, @rq, @spdm, @spmc, @jldw, @jldw_mc, @sl, @je, 'HGSJ', @hgqydm, @sbny, '1', '0', '0', @adder, @addtime)";
            }
        }

        protected virtual string ExistsSql
        {
            get { return "select count(*) from ckbgd where bgdh = @bgdh and spdm = @spdm"; }
        }

        /// <summary>写入各行(EportXmlAnalyzer 的列),返回新写入的行数</summary>
        public int Save(IEnumerable<DataRow> rows)
        {
            SqlHelper sql = SqlHelper.Instance();
            List<string> texts = new List<string>();
            List<DbParameter[]> paras = new List<DbParameter[]>();
            foreach (DataRow row in rows)
            {
                // The check looks only at rows already stored; queued inserts are not written
                // until the loop ends.
                if (sql.ExecuteDatatable(ExistsSql, sql.Parameter("@bgdh", row["bgdh"]), sql.Parameter("@spdm", row["spdm"])).Rows[0][0].ToString() != "0")
                    continue;
                texts.Add(InsertSql);
                // Each insert gets a new GUID id. sbny and adder come from the current session,
                // and addtime is the local time as yyyy-MM-dd HH:mm:ss. Input rows must have the
                // columns bgdh, rq, spdm, spmc, jldw, jldw_mc, sl, je and hgqydm.
                paras.Add(new DbParameter[] { sql.Parameter("@id", Guid.NewGuid().ToString()), sql.Parameter("@bgdh", row["bgdh"]), sql.Parameter("@rq", row["rq"]),
                    sql.Parameter("@spdm", row["spdm"]), sql.Parameter("@spmc", row["spmc"]), sql.Parameter("@jldw", row["jldw"]), sql.Parameter("@jldw_mc", row["jldw_mc"]),
                    sql.Parameter("@sl", row["sl"]), sql.Parameter("@je", row["je"]), sql.Parameter("@hgqydm", row["hgqydm"]),
                    sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY), sql.Parameter("@adder", TaxRunning.Global.UserNameCHS),
                    sql.Parameter("@addtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) });
            }
            // Nothing runs when the input is empty or every row already exists; the return value
            // is the number of inserts queued.
            if (texts.Count > 0)
                sql.ExecuteNonQuery(texts.ToArray(), paras.ToArray());
            return texts.Count;
        }
    }

    /// <summary>
    /// 从海关取得的进口报关单写入 jkbgd(报关单号记入凭证号 jhpzh,日期记入 kprq)
    /// </summary>
    public class ImportDeclaration : ExportDeclaration
    {
        /// <summary>
        /// Maps the declaration number to jhpzh, the date to kprq and the amount to jsje, while the
        /// parameter names stay those of the base class.
        /// </summary>
        protected override string InsertSql
        {
            get
            {
                return "insert into jkbgd (id, jhpzh, kprq, spdm, spmc, jldw, jldw_mc, sl, jsje, source_flag, hgqydm, sbny, pc, delstatus, datastatus, adder, addtime) "
                    + "values (@id, @bgdh, @rq, @spdm, @spmc, @jldw, @jldw_mc, @sl, @je, 'HGSJ', @hgqydm, @sbny, '1', '0', '0', @adder, @addtime)";
            }
        }

        protected override string ExistsSql
        {
            get { return "select count(*) from jkbgd where jhpzh = @bgdh and spdm = @spdm"; }
        }
    }
}
