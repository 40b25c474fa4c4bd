using System;
using System.Collections.Generic;
using System.IO;
using Sky.Framework.Helper;
using Xunit;

namespace Sky.Tests
{
    public class SqliteHelperTests
    {
        /// <summary>A new SQLite file holding what the statements make.</summary>
        internal static string NewDb(params string[] sql)
        {
            string path = Path.GetTempFileName();
            if (sql.Length > 0) new SqliteHelper(path).ExecuteNonQuery(string.Join(";", sql));
            return path;
        }

        [Fact]
        public void TestingConnection_NeedsTheFile_AndAnEmptyPassword()
        {
            string path = NewDb(), err = "";
            Assert.True(new SqliteHelper(path).TestingConnection(ref err));
            Assert.False(new SqliteHelper(path + ".missing").TestingConnection(ref err));
            Assert.NotEqual("", err);
            var withPwd = new SqliteHelper(path);
            withPwd.SetP("secret");
            err = "";
            Assert.False(withPwd.TestingConnection(ref err));
            Assert.NotEqual("", err);
            withPwd.SetP("");
            Assert.True(withPwd.TestingConnection(ref err));
        }

        [Fact]
        public void ProductId_And_DBVersion_ComeFromTheDbversionTable()
        {
            var db = new SqliteHelper(NewDb("create table dbversion (dbv varchar(10), dbtime datetime, productid int)",
                "insert into dbversion values ('2.3', '2024-01-01 00:00:00', 5)"));
            Assert.Equal(5, db.GetProductId());
            Assert.Equal(1, db.UpdateProductId(12));
            Assert.Equal(12, db.GetProductId());
            Assert.Equal("2.3", db.GetDBVersion());
        }

        [Fact]
        public void Transaction_CallsBackEachBatch_AndRollsBackOnAFailingStatement()
        {
            var db = new SqliteHelper(NewDb("create table t (a int)"));
            var seen = new List<int>();
            Action<int, string> callback = (done, tag) => { seen.Add(done); Assert.Equal("x", tag); };
            var ok = new List<string> { "insert into t values (1)", "insert into t values (2)", "insert into t values (3)" };
            Assert.Equal(3, db.ExcuteNonQueryByTrans(ok, 2, callback, "x"));
            Assert.Equal(new[] { 2, 3 }, seen);

            var bad = new List<string> { "insert into t values (4)", "insert into nowhere values (5)" };
            Assert.ThrowsAny<Exception>(() => db.ExcuteNonQueryByTrans(bad));
            Assert.Equal(3, db.DataRowCount("t", ""));
        }
    }
}
