using System.Data;
using System.Data.Common;

namespace BririDor.CMS
{
    /// <summary>
    /// Creates the connection, command, adapter and command builder for a DatabaseType through
    /// the provider registered with DbProviderFactories under its invariant name. OleDb is the Jet
    /// provider, registered in App.config under its name (the built-in System.Data.OleDb entry
    /// cannot be replaced there).
    /// </summary>
    public static class DataFactory
    {
        // Indexed by DatabaseType: OleDb, SQLServer, MySQL.
        private static readonly string[] Invariants = { "Microsoft.Jet.OLEDB.4.0", "System.Data.SqlClient", "MySql.Data.MySqlClient" };

        private static DbProviderFactory Factory(DatabaseType t)
        {
            return DbProviderFactories.GetFactory(Invariants[(int)t]);
        }

        /// <summary>The connection is returned unopened.</summary>
        public static IDbConnection CreateConnection(string connStr, DatabaseType t)
        {
            DbConnection con = Factory(t).CreateConnection();
            con.ConnectionString = connStr;
            return con;
        }

        public static IDbCommand CreateCommand(string sql, DatabaseType t, IDbConnection con)
        {
            DbCommand cmd = Factory(t).CreateCommand();
            cmd.CommandText = sql;
            cmd.Connection = (DbConnection)con;
            return cmd;
        }

        public static DbDataAdapter CreateAdapter(IDbCommand cmd, DatabaseType t)
        {
            DbDataAdapter da = Factory(t).CreateDataAdapter();
            da.SelectCommand = (DbCommand)cmd;
            return da;
        }

        /// <summary>The builder is attached to the adapter; the caller disposes it.</summary>
        public static DbCommandBuilder CreateCommandBuilder(DbDataAdapter da, DatabaseType t)
        {
            DbCommandBuilder cb = Factory(t).CreateCommandBuilder();
            cb.DataAdapter = da;
            return cb;
        }
    }
}
