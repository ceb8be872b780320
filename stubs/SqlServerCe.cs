// Stand-in for SQL Server Compact's System.Data.SqlServerCe, which no registry serves here.
// It holds only what Business.VELVELORData calls and hands the work on to SQLite through
// Mono.Data.Sqlite: the connection string's Data Source names an SQLite database file.
namespace System.Data.SqlServerCe
{
    using Mono.Data.Sqlite;

    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        public SqlCeConnection(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public sealed class SqlCeDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter adapter;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(selectCommandText, selectConnection.Connection);
        }

        /// <summary>
        /// Opens the connection if it is closed, runs the query into a table named srcTable and
        /// returns the number of rows added.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            return adapter.Fill(dataSet, srcTable);
        }

        public void Dispose()
        {
            adapter.Dispose();
        }
    }
}
