// Stands in for the Jet OLE DB provider (Provider=Microsoft.Jet.OLEDB.4.0, reached through
// DbProviderFactories under "System.Data.OleDb"): the Access database lives in a SQLite file at
// the connection string's Data Source path, through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    /// <summary>The factory the program's App.config registers for "System.Data.OleDb".</summary>
    public sealed class JetFactory : DbProviderFactory
    {
        public static readonly JetFactory Instance = new JetFactory();
        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new JetCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new JetCommandBuilder(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }

    /// <summary>
    /// Takes the Jet connection string as it is (backslashes in Data Source are separators; the
    /// other keys are ignored). A missing database is created, folder included, from the schema
    /// file shipped beside the program.
    /// </summary>
    public sealed class JetConnection : DbConnection
    {
        public const string SchemaFile = "schema.sql";
        internal SqliteConnection Inner;

        static JetConnection() { AccessFunctions.Register(); }

        public override string ConnectionString { get; set; }
        public override string DataSource
        {
            get
            {
                var b = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
                return ((string)b["Data Source"]).Trim().Replace('\\', '/');
            }
        }
        public override string Database { get { return ""; } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public override void Open()
        {
            string path = DataSource, schema = null;
            if (!File.Exists(path))
            {
                schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SchemaFile));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            }
            Inner = new SqliteConnection("Data Source=" + path);
            Inner.Open();
            if (schema != null)
                using (SqliteCommand cmd = Inner.CreateCommand())
                {
                    cmd.CommandText = schema;
                    cmd.ExecuteNonQuery();
                }
        }

        public override void Close()
        {
            if (Inner != null) Inner.Dispose();
            Inner = null;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }
    }
}
