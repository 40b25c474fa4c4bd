/*
 * Builds invoice datasets from the export declaration table ckbgd for the invoice views. Fill runs
 * a grouped header query and a detail query with the same condition and parameters, names the
 * tables fp and fpmx and gives their columns Chinese captions, which ShowCaptions later copies
 * onto a bound grid's headers. ByType assembles the date, product-code and type condition for
 * Fill, while ThisMonth and ListTypes prefill the filter controls. Rows whose invoice number is
 * null or empty are excluded from both queries.
 */
using System.Data;
using System.Data.Common;
using Sky.Framework;

namespace Sky.Tax.Extend.Client.SJZL
{
    internal class ExportJSFPDataTableSchema
    {
        static ExportJSFPDataTableSchema()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>发票表头:每张出口发票(ckbgd 的 ckfph)一行</summary>
        internal const string SQL_HEAD = "select ckfph fphm, min(ckrq) kprq, min(bgdh) bgdh, min(glh) glh, count(*) hs, sum(mylaj) mylaj, sum(ckjhje) ckjhje from ckbgd where {0} group by ckfph order by ckfph";

        /// <summary>发票明细:发票的各项商品</summary>
        internal const string SQL_BODY = "select ckfph fphm, spdm, spmc, jldw_mc, cksl, mylaj, ckjhje from ckbgd where {0} order by ckfph, spdm";

        /// <summary>
        /// 按条件(ckbgd 的列,参数依次为名称、值)取出发票的表头(表 fp)与明细(表 fpmx),列标题为中文
        /// </summary>
        internal static DataSet Fill(string where, params object[] nameValues)
        {
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            DataSet ds = new DataSet("jsfp");
            // The caller's where is appended after the empty-invoice filter with "and", so it must
            // be a nonempty condition; Parameters is called once per query, giving each command
            // its own parameter objects.
            DataTable head = sql.ExecuteDatatable(string.Format(SQL_HEAD, "ifnull(ckfph, '') <> '' and " + where), Parameters(sql, nameValues));
            head.TableName = "fp";
            DataTable body = sql.ExecuteDatatable(string.Format(SQL_BODY, "ifnull(ckfph, '') <> '' and " + where), Parameters(sql, nameValues));
            body.TableName = "fpmx";
            // Pairs of column name and caption, read two at a time by the loop below; a name
            // absent from a table is skipped, so one list serves both tables.
            string[] captions = { "fphm", "发票号码", "kprq", "开票日期", "bgdh", "报关单号", "glh", "关联号", "hs", "商品行数", "mylaj", "美元离岸价",
                "ckjhje", "进货金额", "spdm", "商品代码", "spmc", "商品名称", "jldw_mc", "计量单位", "cksl", "出口数量" };
            foreach (DataTable dt in new DataTable[] { head, body })
            {
                for (int i = 0; i < captions.Length; i += 2)
                {
                    if (dt.Columns.Contains(captions[i]))
                        dt.Columns[captions[i]].Caption = captions[i + 1];
                }
                ds.Tables.Add(dt);
            }
            return ds;
        }

        /// <summary>表格各列的标题取所绑定表的列标题</summary>
        internal static void ShowCaptions(System.Windows.Forms.DataGridView grid)
        {
            DataTable dt = grid.DataSource as DataTable;
            if (dt == null)
                return;
            foreach (System.Windows.Forms.DataGridViewColumn col in grid.Columns)
            {
                if (dt.Columns.Contains(col.DataPropertyName))
                    col.HeaderText = dt.Columns[col.DataPropertyName].Caption;
            }
        }

        /// <summary>起止日期框填入当前申报年月的首日与末日</summary>
        internal static void ThisMonth(System.Windows.Forms.Control from, System.Windows.Forms.Control to)
        {
            // SBNY must be yyyyMM or ParseExact throws; appending 01 gives the first day, and
            // adding one month then subtracting one day gives the last day, including 28 or 29 for
            // February.
            System.DateTime first = System.DateTime.ParseExact(Sky.Tax.RunTime.TaxRunning.Global.UserSetting.SBNY + "01", "yyyyMMdd", null);
            from.Text = first.ToString("yyyyMMdd");
            to.Text = first.AddMonths(1).AddDays(-1).ToString("yyyyMMdd");
        }

        /// <summary>类型框列出报关单中已有的退(免)税类型,有 type 时选它,否则选“全部”</summary>
        internal static void ListTypes(System.Windows.Forms.ComboBox box, string type)
        {
            box.Items.Add("全部");
            foreach (DataRow row in Sky.Tax.Factory.SqlHelper.Instance().ExecuteDatatable("select distinct tztslx_mc from ckbgd where ifnull(tztslx_mc, '') <> '' order by 1").Rows)
                box.Items.Add(row[0].ToString());
            // A null type, or one not among the listed items, falls back to 全部.
            box.Text = box.Items.Contains(type) ? type : "全部";
        }

        /// <summary>出口日期在范围内、商品代码以 spdm 开头(类型不为“全部”时再按类型,more 为另加的条件)的出口发票及其商品</summary>
        internal static DataSet ByType(string start, string end, string spdm, string type, string more)
        {
            // Dashes are removed from ckrq so that dates stored as yyyy-MM-dd compare as text
            // against yyyyMMdd bounds; more is appended verbatim and must begin with its own
            // "and".
            string where = "replace(ckrq, '-', '') between @start and @end and ifnull(spdm, '') like @spdm" + more;
            // Reading Length throws if type is null; @lx is still passed below even when this
            // clause is not added.
            if (type != "全部" && type.Length > 0)
                where += " and tztslx_mc = @lx";
            // The trailing % makes like match codes that start with spdm; an empty spdm matches
            // every row, including null codes turned into '' by ifnull.
            return Fill(where, "@start", start, "@end", end, "@spdm", spdm.Trim() + "%", "@lx", type);
        }

        private static DbParameter[] Parameters(Sky.Tax.Factory.SqlHelper sql, object[] nameValues)
        {
            // Integer division drops an unpaired trailing name, so arguments must come in name and
            // value pairs, and each name must be a string or the cast throws.
            DbParameter[] paras = new DbParameter[nameValues.Length / 2];
            for (int i = 0; i < paras.Length; i++)
                paras[i] = sql.Parameter((string)nameValues[2 * i], nameValues[2 * i + 1]);
            return paras;
        }
    }
}
