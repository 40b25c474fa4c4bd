using System.Data;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Xunit;

namespace Sky.Tests
{
    public class MerchandiseTests
    {
        static readonly string Biz = SqliteHelperTests.NewDb(
            "create table dm_jqsdq (id varchar(40), spdm varchar(20), spmc varchar(60), dwdm varchar(10), dwmc varchar(20), sz varchar(10), tsl numeric, zssl varchar(40), bz varchar(60), blbz1 varchar(10), blbz2 varchar(10), blbz3 varchar(10), blbz4 varchar(10))",
            "insert into dm_jqsdq (id, spdm, spmc, tsl, zssl) values ('1', '2716000000', '电力', 0.17, '0.17，0.13')",
            "create table dm_pzspdm (id varchar(40), spdm varchar(20), pzspmc varchar(60), pzjldw_mc varchar(20), delstatus int)",
            "insert into dm_pzspdm values ('p''1', '8471', '电脑', '台', 1)",
            "create table dm_spdm (spdm varchar(20), qsrq datetime, jsrq datetime)",
            "insert into dm_spdm values ('8471', '2020-01-01 00:00:00', '2099-12-31 00:00:00')");

        static MerchandiseTests()
        {
            SqlHelper.SetBizHelper(new SqliteHelper(Biz));
        }

        [Fact]
        public void CodeTables_AreLookedUpByIdOrCode()
        {
            Dm_jqsdq water = Dm_jqsdq.Object("2716000000");
            Assert.True(water.Exist);
            Assert.Equal("电力", water.Spmc);
            Assert.Equal(0.17, water.Tsl);
            Assert.Equal(new[] { "0.17", "0.13" }, water.ZsslSet);
            Assert.Equal("1", water.ID);
            Assert.False(Dm_jqsdq.Object("none").Exist);
            Assert.Equal(new[] { "0.00" }, Dm_jqsdq.Object("none").ZsslSet);

            Dm_pzspdm pc = Dm_pzspdm.Object("p'1");
            Assert.Equal("台", pc.Pzjldw_mc);
            Assert.Equal(1, pc.Delstatus);
            Assert.Equal(1, Dm_pzspdm.DataTable("where spdm='8471'", "").Rows.Count);
        }

        static DataTable Source(string qsrq, string jsrq)
        {
            var t = new DataTable();
            t.Columns.Add("dm");
            t.Columns.Add("ks");
            t.Columns.Add("js");
            t.Rows.Add("8471", qsrq, jsrq);
            return t;
        }

        [Fact]
        public void OldFormatImport_ValidatesTheSource_AndClosesTheEarlierRows()
        {
            var import = new CodeImportOldForamt();
            string msg = "";
            Assert.False(import.ValidateSourceData(Source("2024-01-01", "2023-01-01"), "dm", "ks", "js", ref msg));
            Assert.Equal("导入数据中有起始日期大于结束日期的数据", msg);
            Assert.False(import.ValidateSourceData(Source("2019-01-01", "2099-12-31"), "dm", "ks", "js", ref msg));
            Assert.Equal("导入数据的日期范围在现有数据库中已经存在", msg);
            Assert.True(import.ValidateSourceData(Source("2024-07-01", "2099-12-31"), "dm", "ks", "js", ref msg));

            int progress = 0;
            import.ImportProcessing += (s, e) => progress = e.Processing;
            Assert.True(import.AjustTargetData(Source("2024-07-01", "2099-12-31"), "dm", "ks", ref msg));
            Assert.Equal(100, progress);
            Assert.Equal(1, new SqliteHelper(Biz).DataRowCount("dm_spdm", "spdm='8471' and jsrq='2024-06-30 00:00:00'"));
        }
    }
}
