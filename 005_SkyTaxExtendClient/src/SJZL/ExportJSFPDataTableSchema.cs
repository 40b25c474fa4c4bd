using System.Data;
using System.Data.Common;
using Sky.Framework;

namespace Sky.Tax.Extend.Client.SJZL
{
    internal class ExportJSFPDataTableSchema
    {
        /// <summary>
        /// Runs once, before the first use of the type.
        /// </summary>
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
            DataTable head = sql.ExecuteDatatable(string.Format(SQL_HEAD, "ifnull(ckfph, '') <> '' and " + where), Parameters(sql, nameValues));
            head.TableName = "fp";
            DataTable body = sql.ExecuteDatatable(string.Format(SQL_BODY, "ifnull(ckfph, '') <> '' and " + where), Parameters(sql, nameValues));
            body.TableName = "fpmx";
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

        private static DbParameter[] Parameters(Sky.Tax.Factory.SqlHelper sql, object[] nameValues)
        {
            DbParameter[] paras = new DbParameter[nameValues.Length / 2];
            for (int i = 0; i < paras.Length; i++)
                paras[i] = sql.Parameter((string)nameValues[2 * i], nameValues[2 * i + 1]);
            return paras;
        }
    }
}
