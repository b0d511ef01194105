// Stand-in for SQL Server Compact's System.Data.SqlServerCe, which runs only on Windows. It holds
// only the members the program calls and hands the work to SQLite through Mono.Data.Sqlite: an
// .sdf file is an SQLite file.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            Inner = new SqliteConnection("Data Source=" + SqlCeEngine.DataSource(connectionString));
        }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public SqlCeCommand CreateCommand() { return new SqlCeCommand(Inner.CreateCommand()); }

        public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(Inner.BeginTransaction()); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        // SQL Server Compact takes parameter names such as @name@; SQLite takes @name.
        private static readonly Regex CeParameter = new Regex(@"@(\w+)@");
        private readonly SqliteCommand inner;

        internal SqlCeCommand(SqliteCommand command)
        {
            inner = command;
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public string CommandText
        {
            get { return inner.CommandText; }
            set { inner.CommandText = CeParameter.Replace(value, "@$1"); }
        }

        public SqlCeParameterCollection Parameters { get; }

        public SqlCeTransaction Transaction { set { inner.Transaction = value.Inner; } }

        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }

        public object ExecuteScalar() { return inner.ExecuteScalar(); }

        public IDataReader ExecuteReader() { return inner.ExecuteReader(); }

        /// <summary>Compiles the command without running it; invalid SQL throws.</summary>
        public void Prepare()
        {
            using (SqliteCommand explain = (SqliteCommand)inner.Clone())
            {
                explain.CommandText = "EXPLAIN " + inner.CommandText;
                explain.ExecuteReader().Dispose();
            }
        }

        public void Dispose() { inner.Dispose(); }

        internal static string ParameterName(string name) { return CeParameter.Replace(name, "@$1"); }
    }

    public sealed class SqlCeTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction transaction) { Inner = transaction; }

        public void Commit() { Inner.Commit(); }

        /// <summary>Rolls back what was not committed.</summary>
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection inner;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters) { inner = parameters; }

        public void AddWithValue(string parameterName, object value)
        {
            inner.AddWithValue(SqlCeCommand.ParameterName(parameterName), value);
        }

        public void Clear() { inner.Clear(); }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        public string LocalConnectionString { get; set; }

        /// <summary>Creates the empty database file; throws when it exists already.</summary>
        public void CreateDatabase()
        {
            string file = DataSource(LocalConnectionString);
            if (File.Exists(file)) throw new IOException("The database file already exists: " + file);
            SqliteConnection.CreateFile(file);
        }

        /// <summary>The engine holds nothing here; SQL Server Compact's releases its native parts.</summary>
        public void Dispose() { }

        /// <summary>
        /// The file named by "Data Source=" in a connection string, at the path the program's own
        /// file calls see: backslashes become the platform's separator, which SQLite needs.
        /// </summary>
        internal static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            throw new ArgumentException("The connection string names no Data Source.");
        }
    }
}
