/*
 * Turns customs declaration XML into a DataTable with one row per goods line. Only declarations
 * whose head TradeCode equals the company code given to the constructor are kept. Head values such
 * as entry id and date repeat on each goods row, and unit and currency codes are paired with
 * display names from EportDecMapper. Text returns a trimmed value, or "" for a missing node, so
 * absent elements become empty strings rather than errors, except in the two decimal columns.
 */
using Sky.Framework.Helper;
using Sky.Catch.Model;
using Sky.Tax.Model;
using Sky.Tax.Factory;
using System.Data;
using System.Xml;
using Sky.Framework;

namespace Sky.Tax.Extend.Client
{
    internal class EportXmlAnalyzer
    {
        private string _taxer;

        /// <param name="taxer">本企业的海关代码:只取经营单位为它的报关单</param>
        public EportXmlAnalyzer(string taxer)
        {
            _taxer = taxer;
        }

        /// <summary>
        /// 读电子口岸报关单报文(DecMessage:表头 DecHead,商品 DecLists/DecList),每项商品一行;
        /// 计量单位与币制的代码由 EportDecMapper 译为名称
        /// </summary>
        public DataTable Analyze(string xml)
        {
            DataTable dt = new DataTable("declaration");
            // sl and je are decimal; every other column is string.
            foreach (string col in new string[] { "bgdh", "rq", "hgqydm", "xh", "spdm", "spmc", "jldw", "jldw_mc", "sl", "je", "bz", "bz_mc" })
                dt.Columns.Add(col, col == "sl" || col == "je" ? typeof(decimal) : typeof(string));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // "//DecMessage" matches at any depth, so a document holding several messages yields
            // rows from each.
            foreach (XmlNode message in doc.SelectNodes("//DecMessage"))
            {
                XmlNode head = message.SelectSingleNode("DecHead");
                // A missing DecHead gives a TradeCode of "", which matches only an empty taxer.
                if (Text(head, "TradeCode") != _taxer)
                    continue;
                foreach (XmlNode goods in message.SelectNodes("DecLists/DecList"))
                {
                    DataRow row = dt.NewRow();
                    row["bgdh"] = Text(head, "EntryId");
                    row["rq"] = Text(head, "IEDate");
                    row["hgqydm"] = _taxer;
                    row["xh"] = Text(goods, "GNo");
                    row["spdm"] = Text(goods, "CodeTS");
                    row["spmc"] = Text(goods, "GName");
                    row["jldw"] = Text(goods, "GUnit");
                    row["jldw_mc"] = EportDecMapper.GetName("JLDW", Text(goods, "GUnit"));
                    // Invariant culture reads "1234.50" the same under any locale. An empty or
                    // missing GQty or DeclTotal makes decimal.Parse throw, which aborts the whole
                    // analysis.
                    row["sl"] = decimal.Parse(Text(goods, "GQty"), System.Globalization.CultureInfo.InvariantCulture);
                    row["je"] = decimal.Parse(Text(goods, "DeclTotal"), System.Globalization.CultureInfo.InvariantCulture);
                    row["bz"] = Text(goods, "TradeCurr");
                    row["bz_mc"] = EportDecMapper.GetName("BZ", Text(goods, "TradeCurr"));
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }

        private static string Text(XmlNode node, string name)
        {
            // Tolerates a null node; name is an XPath relative to node.
            XmlNode child = node == null ? null : node.SelectSingleNode(name);
            return child == null ? "" : child.InnerText.Trim();
        }

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static EportXmlAnalyzer()
        {
            ElberexCopyRight.Startup();
        }
    }
}
