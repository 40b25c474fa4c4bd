/*
 * Tests Sky.DataMove's Handler as it moves rows between two SQLite files through a three-column
 * TableMapping. The id column is copied, nm is renamed to name with a length of 4, and flag is
 * filled from the DefaultValue "[FLAG]", which the handler resolves through SetSysConfig. Tests
 * hook the handler's events to narrow the read and to record the order of events, then read the
 * target back. The remaining tests cover table-name placeholders, binary and XML serialization,
 * and a value that is too long.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Sky.DataMove.Component;
using Sky.Framework;
using Sky.Framework.Helper;
using Xunit;

namespace Sky.Tests
{
    public class DataMoveTests
    {
        static TableMapping Mapping()
        {
            // SelectCommand holds only the source table's name, and TargetTableName may contain a
            // placeholder such as "[FLAG]".
            var m = new TableMapping { TargetTableName = "dst", SelectCommand = "src" };
            m.ColumnRelationCollection.Add(new ColumnRelation("id") { TargetColumnType = "int", TargetColumnLength = "8", SourceColumnName = "id" });
            m.ColumnRelationCollection.Add(new ColumnRelation("name") { TargetColumnType = "varchar", TargetColumnLength = "4", SourceColumnName = "nm" });
            // flag has no SourceColumnName; its "[FLAG]" default becomes "Y" through the
            // SetSysConfig call in NewHandler.
            m.ColumnRelationCollection.Add(new ColumnRelation("flag") { TargetColumnType = "varchar", TargetColumnLength = "2", DefaultValue = "[FLAG]" });
            return m;
        }

        static Handler NewHandler(string src, string dst, ImportPolicyType policy)
        {
            var h = new Handler
            {
                SourceDBType = DatabaseType.Sqlite, TargetDBType = DatabaseType.Sqlite, ImportPolicy = policy,
                SourceConnString = "Data Source=" + src, TargetConnString = "Data Source=" + dst,
            };
            h.SetSysConfig("FLAG", "Y");
            h.TableMappingCollection.Add(Mapping());
            return h;
        }

        [Theory]
        [InlineData(ImportPolicyType.Adapter, Handler.ImportType.CreateNew, 2)]
        [InlineData(ImportPolicyType.Adapter, Handler.ImportType.Recover, 2)]
        [InlineData(ImportPolicyType.Adapter, Handler.ImportType.Append, 3)]
        [InlineData(ImportPolicyType.InsertSql, Handler.ImportType.CreateNew, 2)]
        [InlineData(ImportPolicyType.InsertSql, Handler.ImportType.Recover, 2)]
        [InlineData(ImportPolicyType.InsertSql, Handler.ImportType.Append, 3)]
        public void Import_MovesTheRowsTheEventsLeave(ImportPolicyType policy, Handler.ImportType type, int expected)
        {
            string src = DataViewTests.NewDb("create table src (id int, nm varchar(10))",
                "insert into src values (1, 'a')", "insert into src values (2, 'b')", "insert into src values (3, 'c')");
            // CreateNew gets an empty file, so the import must create dst itself; the other types
            // find dst holding row 9.
            string dst = type == Handler.ImportType.CreateNew ? DataViewTests.NewDb()
                : DataViewTests.NewDb("create table dst (id int, name varchar(4), flag varchar(2))", "insert into dst values (9, 'z', 'N')");
            Handler h = NewHandler(src, dst, policy);
            var events = new List<string>();
            // The Where of "id > 1" drops row 1, so BeforeImport sees 2 source rows.
            h.BeforeReadData += (s, e) => e.Where = "id > 1";
            h.BeforeImport += (s, e) => events.Add("before " + e.TableName + " " + e.SourceData.Rows.Count);
            h.ImportProgress += (s, e) => events.Add("progress " + e.Progress);
            h.TableImportSuccess += (s, e) => events.Add("success " + e.TableName + " " + e.RowsCount);
            h.TableImportFail += (s, e) => events.Add("fail " + e.Message);

            Assert.Equal(1, h.Import(type));
            // Events must come in this order: one before event, progress 0 and then 100, and one
            // success event naming dst with 2 rows.
            Assert.Equal(new[] { "before dst 2", "progress 0", "progress 100", "success dst 2" }, events);
            var rows = new SqliteHelper(dst).ExecuteDatatable("select id, name, flag from dst order by id");
            Assert.Equal(expected, rows.Rows.Count);
            // Row 3 carries nm's "c" as name and the resolved "Y" as flag.
            Assert.Equal("3|c|Y", string.Join("|", rows.Select("id = 3")[0].ItemArray));
        }

        [Fact]
        public void Recover_IntoATaggedTableName_ReplacesItsRows_AndTheHandlerSavesWithSubscribers()
        {
            string src = DataViewTests.NewDb("create table src (id int, nm varchar(10))", "insert into src values (1, 'a')");
            string dst = DataViewTests.NewDb("create table dst_Y (id int, name varchar(4), flag varchar(2))", "insert into dst_Y values (9, 'z', 'N')");
            Handler h = NewHandler(src, dst, ImportPolicyType.InsertSql);
            // "dst_[FLAG]" resolves through SetSysConfig to dst_Y, the table created above.
            h.TableMappingCollection[0].TargetTableName = "dst_[FLAG]";
            string fail = null;
            h.TableImportFail += (s, e) => fail = e.Message;
            Assert.Equal(1, h.Import(Handler.ImportType.Recover));
            Assert.Null(fail);
            // Recover replaces the seeded row 9 with the single source row.
            Assert.Equal("1|a|Y", string.Join("|", new SqliteHelper(dst).ExecuteDatatable("select id, name, flag from dst_Y").Rows[0].ItemArray));

            string file = Path.GetTempFileName();
            Handler.SerializeBinary(h, file);
            // The binary round trip keeps the template name with its placeholder, not the resolved
            // dst_Y.
            Assert.Equal("dst_[FLAG]", Handler.DeserializeBinary(file).TableMappingCollection[0].TargetTableName);
            Assert.Equal(DatabaseType.OracleOCI, h.GetDataAccess(DatabaseType.OracleOCI, "Data Source=//127.0.0.1:1521/x;").DBType);
        }

        class Unmarked : ColumnRelation { }

        [Fact]
        public void Saving_AMappingThatCannotBeWritten_ReachesTheCaller()
        {
            TableMapping m = Mapping();
            // A derived ColumnRelation that declares nothing of its own is enough to make both
            // serializers fail.
            m.ColumnRelationCollection.Add(new Unmarked());
            string file = Path.GetTempFileName();
            // XmlSerializer raises InvalidOperationException for an unexpected derived type, and
            // BinaryFormatter raises SerializationException for a type not marked serializable;
            // both reach the caller.
            Assert.Throws<InvalidOperationException>(() => TableMapping.SerializeXml(m, file));
            Assert.Throws<SerializationException>(() => TableMapping.SerializeBinary(m, file));
        }

        [Fact]
        public void Import_RefusesATooLongValue_WithAFailEvent()
        {
            // "toolong" has 7 characters, over the 4 that the name mapping allows.
            string src = DataViewTests.NewDb("create table src (id int, nm varchar(10))", "insert into src values (1, 'toolong')");
            Handler h = NewHandler(src, DataViewTests.NewDb(), ImportPolicyType.Adapter);
            string fail = null;
            h.TableImportFail += (s, e) => fail = e.Message;
            // Import returns 0 and the fail message names the column and its limit, and no dst
            // table is left in the target.
            Assert.Equal(0, h.Import(Handler.ImportType.CreateNew));
            Assert.Contains("name字段长度超出4", fail);
            Assert.False(new SqliteHelper(h.TargetConnString, true).TableExists("dst"));
        }

    }
}
