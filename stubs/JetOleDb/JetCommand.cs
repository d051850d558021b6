// Stands in for the Jet OLE DB provider's command: runs the Access SQL the program contains on
// SQLite. TOP n becomes LIMIT n, Yes/No/True/False become 1/0 (outside string literals), and
// StrComp, Len, Year, Month and Day are SQLite functions; [brackets], LIKE with % and
// parenthesised joins SQLite takes as they are.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    public sealed class JetCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override void Cancel() { }
        public override void Prepare() { }

        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return JetDataReader.AsAccess(Ready().ExecuteScalar()); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new JetDataReader(Ready().ExecuteReader(behavior)); }

        SqliteCommand Ready()
        {
            inner.Connection = ((JetConnection)Connection).Inner;
            inner.Transaction = (SqliteTransaction)Transaction;
            inner.CommandText = Translate(CommandText);
            return inner;
        }

        static readonly Regex Top = new Regex(@"^\s*SELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
        static readonly Regex Literal = new Regex("'(?:[^']|'')*'");
        static readonly Regex Constant = new Regex(@"\b(Yes|No|True|False)\b", RegexOptions.IgnoreCase);

        internal static string Translate(string sql)
        {
            Match top = Top.Match(sql);
            if (top.Success)
                sql = "SELECT " + top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            var sb = new StringBuilder();
            int at = 0;
            foreach (Match m in Literal.Matches(sql))
            {
                sb.Append(Constants(sql.Substring(at, m.Index - at))).Append(m.Value);
                at = m.Index + m.Length;
            }
            return sb.Append(Constants(sql.Substring(at))).ToString();
        }

        static string Constants(string sql)
        {
            return Constant.Replace(sql, m => m.Value.Equals("Yes", StringComparison.OrdinalIgnoreCase) || m.Value.Equals("True", StringComparison.OrdinalIgnoreCase) ? "1" : "0");
        }
    }

    /// <summary>Access's StrComp, Len, Year, Month and Day for SQLite.</summary>
    static class AccessFunctions
    {
        internal static void Register()
        {
            foreach (Type t in new[] { typeof(StrComp), typeof(Len), typeof(Year), typeof(Month), typeof(Day) })
                SqliteFunction.RegisterFunction(t);
        }

        /// <summary>StrComp(a, b, 0) compares binary (case-sensitive), other modes as text.</summary>
        [SqliteFunction(Name = "StrComp", Arguments = 3, FuncType = FunctionType.Scalar)]
        public sealed class StrComp : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
                string a = Convert.ToString(args[0], CultureInfo.InvariantCulture), b = Convert.ToString(args[1], CultureInfo.InvariantCulture);
                return Math.Sign(Convert.ToInt32(args[2]) == 0 ? string.CompareOrdinal(a, b) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase));
            }
        }

        [SqliteFunction(Name = "Len", Arguments = 1, FuncType = FunctionType.Scalar)]
        public sealed class Len : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? (object)DBNull.Value : Convert.ToString(args[0], CultureInfo.InvariantCulture).Length;
            }
        }

        public abstract class DatePart : SqliteFunction
        {
            protected abstract int Part(DateTime d);
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? (object)DBNull.Value : Part(DateTime.Parse(Convert.ToString(args[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
            }
        }

        [SqliteFunction(Name = "Year", Arguments = 1, FuncType = FunctionType.Scalar)]
        public sealed class Year : DatePart { protected override int Part(DateTime d) { return d.Year; } }

        [SqliteFunction(Name = "Month", Arguments = 1, FuncType = FunctionType.Scalar)]
        public sealed class Month : DatePart { protected override int Part(DateTime d) { return d.Month; } }

        [SqliteFunction(Name = "Day", Arguments = 1, FuncType = FunctionType.Scalar)]
        public sealed class Day : DatePart { protected override int Part(DateTime d) { return d.Day; } }
    }
}
