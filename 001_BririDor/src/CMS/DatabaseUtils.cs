/*
 * Wraps ADO.NET access behind a connection string and a database type read from the DatabaseType
 * app setting, and builds connections, commands, adapters and command builders through
 * DataFactory. Each query or write method opens a fresh connection with OpenConnection, runs one
 * command or adapter call, then closes and disposes that connection before returning, so no
 * connection is held between calls. Writes use a round trip: GetDataTableForInsert or
 * GetDataTableForUpdate returns an empty or keyed table named after the database table, the caller
 * fills it, and Insert or Update pushes it back through a command builder. FormatStr, FormatDate
 * and FormatDateTime turn values into SQL literals for queries built by string concatenation.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
namespace BririDor.CMS
{
    [Serializable]
    public class DatabaseUtils
    {
        /// <summary>
        /// Public and read on every OpenConnection call, so replacing it after construction affects
        /// the next operation.
        /// </summary>
        public string DBConnectionStr;
        /// <summary>
        /// Both constructors fill this with Enum.Parse on the DatabaseType app setting, which
        /// throws if the setting is missing or names no DatabaseType member.
        /// </summary>
        public DatabaseType dbtype;
        /// <summary>
        /// Overwritten by each OpenConnection call; the methods below close the connection they got
        /// back as a local, not this field.
        /// </summary>
        private IDbConnection cn;

        public DatabaseUtils()
        {
            dbtype = (DatabaseType)Enum.Parse(typeof(DatabaseType), System.Configuration.ConfigurationSettings.AppSettings["DatabaseType"]);
            // The database file sits under the user's roaming AppData folder, at
            // BririDor\BririDorBV\db.mdb.
            DBConnectionStr = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BririDor\\BririDorBV\\db.mdb";
            // Wraps the file path in a Jet OLE DB connection string that also carries a database
            // password.
            DBConnectionStr = " Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBConnectionStr + "; Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        }
        /// <summary>
        /// Uses the given connection string unchanged; the database type still comes from
        /// configuration.
        /// </summary>
        public DatabaseUtils(string ConString)
        {
            dbtype = (DatabaseType)Enum.Parse(typeof(DatabaseType), System.Configuration.ConfigurationSettings.AppSettings["DatabaseType"]);
            DBConnectionStr = ConString;
        }
        /// <summary>
        /// Builds and opens a new connection on every call, and the caller owns it; the methods
        /// here release theirs through CloseConnection.
        /// </summary>
        public IDbConnection OpenConnection()
        {
            cn = DataFactory.CreateConnection(DBConnectionStr, dbtype);
            cn.Open();
            return cn;
        }
        private void CloseConnection(IDbConnection cn)
        {
            cn.Close();
            cn.Dispose();
        }
        public bool ExecuteCommand(string sCommand)
        {
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(sCommand, dbtype, con);
            // ExecuteNonQuery reports affected rows, so the method returns true only when at least
            // one row changed; a DELETE that matches nothing gives false.
            int rows = cmd.ExecuteNonQuery();
            cmd.Dispose();
            CloseConnection(con);
            return rows > 0;
        }
        public object ExecuteScalar(string sQuery)
        {
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(sQuery, dbtype, con);
            object result = cmd.ExecuteScalar();
            cmd.Dispose();
            CloseConnection(con);
            // Maps a database NULL to a C# null so callers test for one value; a query with no
            // rows already yields null from ExecuteScalar.
            if (result == DBNull.Value)
                return null;
            return result;
        }
        /// <summary>
        /// The values fill the query's ? placeholders in order.
        /// </summary>
        public DataTable ExecuteQuery(string sQuery, params object[] values)
        {
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(sQuery, dbtype, con);
            // Parameters are unnamed and added in the order given, so binding is positional; with
            // no values, as every call in the shown service classes passes, the query runs as
            // written.
            foreach (object value in values)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.Value = value;
                cmd.Parameters.Add(p);
            }
            // The connection is already open, so Fill leaves it open and CloseConnection below
            // releases it.
            DbDataAdapter da = DataFactory.CreateAdapter(cmd, dbtype);
            DataTable dt = new DataTable();
            da.Fill(dt);
            da.Dispose();
            CloseConnection(con);
            return dt;
        }
        /// <summary>
        /// Same as ExecuteQuery without parameters, but a DataSet gives each result set of a batch
        /// its own table.
        /// </summary>
        public DataSet ExecuteQuery1(string sQuery)
        {
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(sQuery, dbtype, con);
            DbDataAdapter da = DataFactory.CreateAdapter(cmd, dbtype);
            DataSet ds = new DataSet();
            da.Fill(ds);
            da.Dispose();
            CloseConnection(con);
            return ds;
        }
        public int Insert(DataTable dt, string KeyCol)
        {
            return Insert(dt, "*", KeyCol);
        }
        public int Insert(DataTable dt, string FieldList, string KeyCol)
        {
            // An empty table returns -1 without touching the database, so callers receive -1
            // rather than an ID.
            if (dt.Rows.Count == 0)
                return -1;
            // WHERE 1=0 returns no rows but gives the adapter the column schema the command
            // builder needs to generate an INSERT; the table name comes from dt.TableName, which
            // GetDataTableForInsert sets.
            string sQuery = "SELECT " + FieldList + " FROM " + dt.TableName + " WHERE 1=0";
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(sQuery, dbtype, con);
            DbDataAdapter da = DataFactory.CreateAdapter(cmd, dbtype);
            // The builder attaches itself to the adapter and must stay alive until Update has
            // generated and run its commands.
            DbCommandBuilder cb = DataFactory.CreateCommandBuilder(da, dbtype);
            // Only the first row's key column is set, to -1, as a placeholder before the insert;
            // other rows keep whatever they hold, and KeyCol must be a column of the table.
            dt.Rows[0][KeyCol] = -1;
            da.Update(dt);
            cb.Dispose();
            da.Dispose();
            CloseConnection(con);
            // The returned ID is the largest ID in the table after the insert, read by
            // GetIDENTITY, so it depends on a column literally named ID whatever KeyCol is.
            return GetIDENTITY(dt.TableName);
        }
        private int GetIDENTITY(string TableName)
        {
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand("SELECT MAX(ID) from  " + TableName, dbtype, con);
            object result = cmd.ExecuteScalar();
            // An empty table makes MAX return NULL, whose string form is empty, and int.Parse then
            // throws FormatException.
            int id = int.Parse(result.ToString());
            cmd.Dispose();
            CloseConnection(con);
            return id;
        }
        public bool Update(DataTable dt)
        {
            // The builder derives UPDATE, INSERT and DELETE statements from each row's state, and
            // UPDATE and DELETE need a primary key in the schema; a table with no changed rows
            // returns false.
            string sQuery = "SELECT * FROM " + dt.TableName + " WHERE 1=0";
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(sQuery, dbtype, con);
            DbDataAdapter da = DataFactory.CreateAdapter(cmd, dbtype);
            DbCommandBuilder cb = DataFactory.CreateCommandBuilder(da, dbtype);
            int rows = da.Update(dt);
            cb.Dispose();
            da.Dispose();
            CloseConnection(con);
            return rows > 0;
        }
        public DataTable GetDataTableForInsert(string TableName)
        {
            return GetDataTableForInsert(TableName, "*");
        }
        public DataTable GetDataTableForInsert(string TableName, string FieldList)
        {
            // Returns an empty table carrying the schema and the database table's name, which
            // Insert and Update later use as the target.
            string sQuery = "SELECT " + FieldList + "  FROM " + TableName + " WHERE 1=0";
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(sQuery, dbtype, con);
            DbDataAdapter da = DataFactory.CreateAdapter(cmd, dbtype);
            DataTable dt = new DataTable(TableName);
            da.Fill(dt);
            da.Dispose();
            CloseConnection(con);
            return dt;
        }
        public DataTable GetDataTableForUpdate(string TableName, string keyCol, long id)
        {
            return GetDataTableForUpdate(TableName, "*", keyCol, id);
        }
        public DataTable GetDataTableForUpdate(string TableName, string FieldList, string keyCol, long id)
        {
            // The id is appended as a bare number, so ("Standard", "*", "ID", 7) gives "SELECT *
            // FROM Standard WHERE ID=7".
            string sQuery = "SELECT " + FieldList + " FROM " + TableName + " WHERE " + keyCol + "=" + id;
            return GetDataTableForUpdate(TableName, sQuery);
        }
        /// <summary>
        /// The select runs as given; TableName only labels the result so Update can find the target
        /// table later.
        /// </summary>
        public DataTable GetDataTableForUpdate(string TableName, string SelectCommand)
        {
            IDbConnection con = OpenConnection();
            IDbCommand cmd = DataFactory.CreateCommand(SelectCommand, dbtype, con);
            DbDataAdapter da = DataFactory.CreateAdapter(cmd, dbtype);
            DataTable dt = new DataTable(TableName);
            da.Fill(dt);
            da.Dispose();
            CloseConnection(con);
            return dt;
        }
        public bool Delete(string TableName, string keyCol, int id)
        {
            // Goes through ExecuteCommand, so true means at least one row was deleted.
            string sQuery = "DELETE FROM " + TableName + " WHERE " + keyCol + "=" + id;
            return ExecuteCommand(sQuery);
        }
        public string FormatStr(string s)
        {
            // Doubles each single quote and wraps the text in quotes, so it's becomes 'it''s'; a
            // null string throws NullReferenceException.
            return "'" + s.Replace("'", "''") + "'";
        }
        public string FormatDate(DateTime d)
        {
            // Keeps only the date part, written with a two-digit month and day and a four-digit
            // year; the time of day is dropped.
            return "Convert(datetime, '" + d.ToString("MM/dd/yyyy") + "', 101)";
        }
        public string FormatDateTime(DateTime d)
        {
            // Keeps the time to the second in 24-hour form, after a year-first date.
            return "Convert(datetime, '" + d.ToString("yyyy-MM-dd HH:mm:ss") + "', 120)";
        }
    }
}
