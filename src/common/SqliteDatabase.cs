using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace App.Resources {
    /// <summary>
    /// Every Execute opens and closes its own connection, so Dispose has nothing to release. Added
    /// parameters stay and are attached to every later command on this instance.
    /// </summary>
    public class SqliteDatabase : IDisposable {
        public enum ResultKind
        {
            NonQuery,
            Direct,
            Scalar,
            DataSet,
            Reader,
            FirstTable,
            FirstRow,
        }

        private readonly string connectionString;            //    connection string
        private readonly Int32  commandTimeout;            //    command execution timeout
        private readonly bool isTransacted;            //    is transacted
        private readonly List<SQLiteParameter> parameters;    //    parameters

        public SqliteDatabase(string connectionString, Int32 commandTimeout)
            : this(connectionString, commandTimeout, false) { }

        public SqliteDatabase(string connectionString, Int32 commandTimeout, bool isTransacted) {
            this.connectionString= connectionString;
            this.commandTimeout= commandTimeout;
            this.isTransacted= isTransacted;
            this.parameters= new List<SQLiteParameter>();
        }

        /// <summary>
        /// Treats DBNull and null the same.
        /// </summary>
        public static bool IsNullValue(object obj) { return obj == System.DBNull.Value || obj == null; }

        public void Dispose() {
        }

        public SQLiteParameter AddParameter(string name, object value, DbType type) {
            SQLiteParameter parameter= new SQLiteParameter(name, type);
            parameter.Value= value;
            this.parameters.Add(parameter);
            return parameter;
        }

        public object ExecuteStoredProcedure(string commandText, ResultKind kind) { return Execute(CommandType.StoredProcedure, commandText, kind); }

        public object ExecuteText(string commandText, ResultKind kind) { return Execute(CommandType.Text, commandText, kind); }

        public object ExecuteTable(string commandText, ResultKind kind) { return Execute(CommandType.TableDirect, commandText, kind); }

        public object Execute(CommandType commandType, string commandText, ResultKind kind) {
            SQLiteConnection connection= new SQLiteConnection(this.connectionString);
            // For Reader the using gets null and leaves the connection open.
            // CommandBehavior.CloseConnection closes it when the caller closes the reader.
            using (kind == ResultKind.Reader ? null : connection) {    //    a reader closes its own connection
                connection.Open();
                using (SQLiteTransaction transaction= this.isTransacted ? connection.BeginTransaction() : null) {
                    try {
                        object result= null;
                        using (SQLiteCommand command= new SQLiteCommand()) {
                            command.Connection= connection;
                            command.Transaction= transaction;
                            command.CommandTimeout= this.commandTimeout;
                            command.CommandType= commandType;
                            command.CommandText= commandText;
                            foreach (SQLiteParameter parameter in parameters) command.Parameters.Add(parameter);
                            // An unlisted kind leaves result null.
                            switch (kind) {
                                case ResultKind.NonQuery: result= this.ExecuteNonQuery(command); break;
                                case ResultKind.DataSet: result= this.FillDataSet(command); break;
                                case ResultKind.Scalar: result= this.ExecuteScalar(command); break;
                                case ResultKind.Direct: result= this.ExecuteDirect(command); break;
                                case ResultKind.Reader: result= this.ExecuteReader(command); break;
                                case ResultKind.FirstTable: result= this.FillFirstTable(command); break;
                                case ResultKind.FirstRow: result= this.FillFirstRow(command); break;
                            }
                        }
                        // Commit happens only after the command completed without an exception.
                        if (transaction != null) transaction.Commit();
                        return result;
                    } catch {
                        if (transaction != null) transaction.Rollback();
                        connection.Dispose();
                        throw;
                    }
                }
            }
        }

        private SQLiteDataReader ExecuteReader(SQLiteCommand command) { return (command.ExecuteReader(CommandBehavior.CloseConnection)); }
        private object ExecuteNonQuery(SQLiteCommand command) { command.ExecuteNonQuery(); return null; }
        /// <summary>
        /// Direct behaves exactly like Scalar.
        /// </summary>
        private object ExecuteDirect(SQLiteCommand command) { return (ExecuteScalar(command)); }
        private object ExecuteScalar(SQLiteCommand command) { return (command.ExecuteScalar()); }
        private object FillDataSet(SQLiteCommand command) {
            using (SQLiteDataAdapter sda= new SQLiteDataAdapter(command)) {
                DataSet dataSet= new DataSet();
                sda.Fill(dataSet);
                return (dataSet);
            }
        }
        private object FillFirstTable(SQLiteCommand command) {
            DataSet dataSet= (DataSet)this.FillDataSet(command);
            // A command with no result set throws IndexOutOfRangeException here, which rolls back
            // a transacted call.
            return (dataSet.Tables[0]);
        }
        private object FillFirstRow(SQLiteCommand command) {
            DataTable table= (DataTable)this.FillFirstTable(command);
            // The same applies when the first table has no rows.
            return (table.Rows[0]);
        }
    }
}
