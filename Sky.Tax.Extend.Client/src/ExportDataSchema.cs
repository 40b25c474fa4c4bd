/*
 * Builds one XML document for one invoice, with an XML declaration and a JSFP root. The root holds
 * a single FP element that carries every column of the head row as an attribute, and FP holds one
 * MX child for each body row. Values pass through Convert.ToString, so a DBNull cell becomes an
 * empty attribute.
 */
using Sky.Framework.UI;
using Sky.Tax.ExtFactory;
using System.Data;
using System.Xml;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// 备案用发票 XML 的格式:根元素 JSFP,发票为 FP(表头各列为属性),其商品为 FP 下的 MX
	/// </summary>
	internal class ExportDataSchema {
		/// <summary>一张发票(表头一行与其明细各行)的 XML</summary>
		internal static XmlDocument ToXml(DataRow head, DataRow[] body) {
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
			XmlElement root = doc.CreateElement("JSFP");
			doc.AppendChild(root);
			XmlElement fp = doc.CreateElement("FP");
			foreach (DataColumn col in head.Table.Columns)
				fp.SetAttribute(col.ColumnName, System.Convert.ToString(head[col]));
			root.AppendChild(fp);
			foreach (DataRow row in body) {
				XmlElement mx = doc.CreateElement("MX");
				foreach (DataColumn col in row.Table.Columns) {
					// The name test is case-sensitive, so only a column named exactly fphm is left
					// off the MX elements.
					if (col.ColumnName != "fphm")
						mx.SetAttribute(col.ColumnName, System.Convert.ToString(row[col]));
				}
				fp.AppendChild(mx);
			}
			return doc;
		}
	}
}
