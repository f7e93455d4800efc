/*
 * Builds stored-procedure commands and runs them over one connection and at most one transaction
 * per instance. Without a transaction, each command gets its own new connection, which Execute
 * opens and closes around the call. After BeginTransaction, NewSproc binds commands to the
 * transaction's connection, which stays open until CommitTransaction or RollbackTransaction closes
 * it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CysaRio.Helpers.Data
{
    /// <summary>
    /// runs stored procedures on one connection, inside the open transaction if there is one
    /// </summary>
    public class SqlDataHelper
    {
        public string ConnectionString { get; set; }
        public SqlConnection Connection { get; set; }
        protected SqlTransaction Transaction { get; set; }

        public virtual SqlConnection NewConnection()
        {
            return NewConnection(ConnectionString);
        }

        public virtual SqlConnection NewConnection(string connectionString)
        {
            // Replaces Connection without closing or disposing the one it held.
            ConnectionString = connectionString;
            Connection = new SqlConnection(connectionString);
            return Connection;
        }

        public void BeginTransaction()
        {
            // Creates a connection from ConnectionString if none is stored, so the transaction and
            // every later NewSproc command share it.
            if (Connection == null) NewConnection();
            if (Connection.State != ConnectionState.Open) Connection.Open();
            Transaction = Connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (Transaction == null) return;
            Transaction.Commit();
            EndTransaction();
        }

        public void RollbackTransaction()
        {
            if (Transaction == null) return;
            Transaction.Rollback();
            EndTransaction();
        }

        private void EndTransaction()
        {
            Transaction.Dispose();
            Transaction = null;
            // Closing here is what releases the connection, because Execute leaves it open while a
            // transaction is attached.
            Connection.Close();
        }

        protected virtual SqlCommand NewCommand(string text, SqlConnection connection, SqlTransaction transaction)
        {
            // Outside a transaction the connection argument is null, so each command gets a fresh
            // connection, which also overwrites Connection.
            return new SqlCommand(text, connection ?? NewConnection(), transaction);
        }

        public SqlCommand NewSproc(string name)
        {
            var command = NewCommand(name, Transaction?.Connection, Transaction);
            command.CommandType = CommandType.StoredProcedure;
            return command;
        }

        public SqlParameter AddParameter(SqlCommand command, string name, SqlDbType type, object value)
        {
            var parameter = command.Parameters.Add(name, type);
            // Null becomes DBNull so the parameter is sent as SQL NULL instead of being treated as
            // not supplied.
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        private TResult Execute<TResult>(SqlCommand command, Func<SqlCommand, TResult> run)
        {
            // Only a connection this call opened is closed afterward, and not while a transaction
            // is attached, since closing it would end the transaction.
            var opened = command.Connection.State != ConnectionState.Open;
            if (opened) command.Connection.Open();
            try
            {
                return run(command);
            }
            finally
            {
                if (opened && command.Transaction == null) command.Connection.Close();
            }
        }

        public T ExecuteScalar<T>(SqlCommand command)
        {
            var value = Execute(command, c => c.ExecuteScalar());
            // No row or a NULL gives default(T); any other value goes through Convert.ChangeType,
            // e.g. a decimal 5 read as int gives 5.
            if (value == null || value == DBNull.Value) return default(T);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public int ExecuteNonQuery(SqlCommand command)
        {
            return Execute(command, c => c.ExecuteNonQuery());
        }

        /// <summary>
        /// the rows the procedure returns, or null when it returns none
        /// </summary>
        public DataTable FillTable(SqlCommand command)
        {
            var table = Execute(command, c =>
            {
                var result = new DataTable();
                using (var reader = c.ExecuteReader()) result.Load(reader);
                return result;
            });
            // An empty result gives null rather than an empty table, so callers must check for
            // null.
            return table.Rows.Count == 0 ? null : table;
        }
    }
}
