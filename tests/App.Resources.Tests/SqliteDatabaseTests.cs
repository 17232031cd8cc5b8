using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using App.Resources;
using Xunit;

namespace App.Resources.Tests {
    /// <summary>
    /// Each test gets a fresh database in its own temporary folder, and xUnit disposes it after
    /// that test.
    /// </summary>
    public class SqliteDatabaseTests : IDisposable {
        private readonly string folder;
        private readonly string connectionString;

        public SqliteDatabaseTests() {
            this.folder= Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(this.folder);
            this.connectionString= "Data Source=" + Path.Combine(this.folder, "test.db");
            SqliteDatabase database= new SqliteDatabase(this.connectionString, 30);
            // Parameters added before ExecuteText are bound to the statements it runs.
            database.AddParameter("@first", "one", DbType.String);
            database.AddParameter("@second", "two", DbType.String);
            // Creating and filling the table in one command gives ids 1 and 2 in insertion order.
            database.ExecuteText("create table words (id integer primary key, word text); insert into words (word) values (@first), (@second)", SqliteDatabase.ResultKind.NonQuery);
        }

        public void Dispose() {
            // Pooled connections keep the database file open, and Directory.Delete would fail on
            // the locked file.
            SQLiteConnection.ClearAllPools();
            Directory.Delete(this.folder, true);
        }

        private object Select(string commandText, SqliteDatabase.ResultKind kind) {
            // A fresh instance for each query keeps no state from earlier calls.
            return new SqliteDatabase(this.connectionString, 30).ExecuteText(commandText, kind);
        }

        [Fact]
        public void ReadsRowsBackInEveryResultKind() {
            // SQLite integers come back as Int64, so the expected value is 2L, not 2.
            Assert.Equal(2L, this.Select("select count(*) from words", SqliteDatabase.ResultKind.Scalar));
            Assert.Equal("one", ((DataRow)this.Select("select word from words order by id", SqliteDatabase.ResultKind.FirstRow))["word"]);
            Assert.Equal(2, ((DataTable)this.Select("select * from words", SqliteDatabase.ResultKind.FirstTable)).Rows.Count);
            // Each statement gives its own table, so there are two.
            Assert.Equal(2, ((DataSet)this.Select("select * from words; select 1", SqliteDatabase.ResultKind.DataSet)).Tables.Count);
            // The caller owns the reader, and disposing it closes it.
            using (SQLiteDataReader reader= (SQLiteDataReader)this.Select("select word from words order by id", SqliteDatabase.ResultKind.Reader)) {
                Assert.True(reader.Read());
                Assert.Equal("one", reader.GetString(0));
                Assert.True(reader.Read());
                Assert.Equal("two", reader.GetString(0));
                Assert.False(reader.Read());
            }
        }

        [Fact]
        public void TransactedExecuteRollsBackOnFailure() {
            // The third argument makes the execute transacted. When the second insert fails, the
            // first is rolled back and the count stays 2.
            SqliteDatabase database= new SqliteDatabase(this.connectionString, 30, true);
            Assert.ThrowsAny<SQLiteException>(() => database.ExecuteText("insert into words (word) values ('three'); insert into missing values (1)", SqliteDatabase.ResultKind.NonQuery));
            Assert.Equal(2L, this.Select("select count(*) from words", SqliteDatabase.ResultKind.Scalar));
        }

        [Fact]
        public void TypedDatabaseReturnsTheTypedResult() {
            // The type argument must match what SQLite returns, so count(*) needs long.
            TypedSqliteDatabase<long> database= new TypedSqliteDatabase<long>(this.connectionString, 30);
            Assert.Equal(2L, database.ExecuteText("select count(*) from words", SqliteDatabase.ResultKind.Scalar));
        }
    }
}
