// Stand-in for SQL Server's client, which can't be had here: hands the program's SqlClient calls on to MariaDB through MySqlConnector.
using System.Collections.Generic;
using MySqlConnector;
namespace System.Data.SqlClient
{
    /// <summary>
    /// Unlike the real SqlConnection, this stub has no Close or Dispose.
    /// </summary>
    public class SqlConnection
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString) { Inner = new MySqlConnection(connectionString); }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }

        public SqlTransaction BeginTransaction() { return new SqlTransaction(Inner.BeginTransaction()); }
    }

    public class SqlTransaction
    {
        internal readonly MySqlTransaction Inner;

        internal SqlTransaction(MySqlTransaction inner) { Inner = inner; }

        public void Commit() { Inner.Commit(); }

        public void Rollback() { Inner.Rollback(); }
    }

    public class SqlParameter
    {
        internal readonly MySqlParameter Inner;

        public SqlParameter(string name, object value) { Inner = new MySqlParameter(name, value); }
    }

    public class SqlCommand
    {
        private readonly MySqlCommand inner;

        public SqlCommand(string commandText, SqlConnection connection) { inner = new MySqlCommand(commandText, connection.Inner); }

        public List<SqlParameter> Parameters { get; } = new List<SqlParameter>();

        public CommandType CommandType { set { inner.CommandType = value; } }

        /// <summary>
        /// Setting null throws here because value.Inner is read, unlike the real SqlCommand, which
        /// accepts null.
        /// </summary>
        public SqlTransaction Transaction { set { inner.Transaction = value.Inner; } }

        public int ExecuteNonQuery()
        {
            foreach (SqlParameter parameter in Parameters)
            {
                inner.Parameters.Add(parameter.Inner);
            }
            return inner.ExecuteNonQuery();
        }
    }
}
