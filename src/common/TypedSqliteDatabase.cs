using System;
using System.Data.SQLite;
using System.Data;

namespace App.Resources {
    /// <summary>
    /// Casts the untyped result to T, e.g. T = DataTable with FirstTable. A mismatched T throws
    /// InvalidCastException.
    /// </summary>
    public class TypedSqliteDatabase<T> : IDisposable {
        private readonly SqliteDatabase database;

        public TypedSqliteDatabase(string connectionString, Int32 commandTimeout)
            : this(connectionString, commandTimeout, false) { }

        public TypedSqliteDatabase(string connectionString, Int32 commandTimeout, bool isTransacted) {
            database= new SqliteDatabase(connectionString, commandTimeout, isTransacted);
        }

        public void Dispose() {
        }

        public SQLiteParameter AddParameter(string name, object value, DbType type) { return (database.AddParameter(name, value, type)); }

        public T ExecuteStoredProcedure(string commandText, SqliteDatabase.ResultKind kind) { return (Execute(CommandType.StoredProcedure, commandText, kind)); }

        public T ExecuteText(string commandText, SqliteDatabase.ResultKind kind) { return (Execute(CommandType.Text, commandText, kind)); }

        public T ExecuteTable(string commandText, SqliteDatabase.ResultKind kind) { return (Execute(CommandType.TableDirect, commandText, kind)); }

        public T Execute(CommandType commandType, string commandText, SqliteDatabase.ResultKind kind) {
            object result= database.Execute(commandType, commandText, kind);
            // NonQuery yields null. That is fine for reference types, but unboxing null into a
            // value type T throws NullReferenceException.
            return ((T)result);
        }
    }
}
