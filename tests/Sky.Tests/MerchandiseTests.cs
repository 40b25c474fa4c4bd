/*
 * Checks the tax-rate lookup and the old-format code import against a TaxMaster database built
 * from the client's SJCJ_More script. The lookup splits the stored rate list into its parts, or
 * gives a single zero rate for an unknown code. Validation refuses a span whose start is after its
 * end, or one that overlaps an existing row. The adjustment then closes the existing row on the
 * day before the imported start.
 */
using System.Data;
using Sky.Framework.Helper;
using Sky.Tax.Merchandise;
using Xunit;

namespace Sky.Tests
{
    public class MerchandiseTests
    {
        /// <summary>
        /// Builds a one-row source table holding code 8471 and the given start and end text, in the
        /// three columns the import is told to read.
        /// </summary>
        static DataTable Source(string qsrq, string jsrq)
        {
            var t = new DataTable();
            t.Columns.Add("dm");
            t.Columns.Add("ks");
            t.Columns.Add("js");
            t.Rows.Add("8471", qsrq, jsrq);
            return t;
        }

        /// <summary>010 on the tables the client's build makes (DataView and SJCJ_More TaxMaster SQL).</summary>
        [Fact]
        public void Lookups_AndOldFormatImport_ValidateTheSource_AndCloseTheEarlierRows()
        {
            SqliteHelper biz = DataViewTests.Start("Sky.Tax.Client/db/SJCJ_More.TaxMaster.sql");
            biz.ExecuteNonQuery("insert into dm_jqsdq (id, spdm, spmc, tsl, zssl) values ('1', '2716000000', '电力', 0.17, '0.17，0.13')");
            biz.ExecuteNonQuery("insert into dm_spdm values ('8471', '2020-01-01 00:00:00', '2099-12-31 00:00:00')");
            Assert.Equal(new[] { "0.17", "0.13" }, Dm_jqsdq.Object("2716000000").ZsslSet);
            Assert.Equal(new[] { "0.00" }, Dm_jqsdq.Object("none").ZsslSet);

            var import = new CodeImportOldForamt();
            string msg = "";
            Assert.False(import.ValidateSourceData(Source("2024-01-01", "2023-01-01"), "dm", "ks", "js", ref msg));
            Assert.Equal("导入数据中有起始日期大于结束日期的数据", msg);
            Assert.False(import.ValidateSourceData(Source("2019-01-01", "2099-12-31"), "dm", "ks", "js", ref msg));
            Assert.Equal("导入数据的日期范围在现有数据库中已经存在", msg);
            Assert.True(import.ValidateSourceData(Source("2024-07-01", "2099-12-31"), "dm", "ks", "js", ref msg));
            // DataTable.Clone copies only the columns, so an empty source also passes validation.
            Assert.True(import.ValidateSourceData(Source("2024-07-01", "2099-12-31").Clone(), "dm", "ks", "js", ref msg));
            Assert.True(import.AjustTargetData(Source("2024-07-01", "2099-12-31"), "dm", "ks", ref msg));
            Assert.Equal(1, biz.DataRowCount("dm_spdm", "spdm='8471' and jsrq='2024-06-30 00:00:00'"));
        }
    }
}
