// Stands in for the Jet OLE DB provider's data adapter and command builder: the builder writes
// the INSERT/UPDATE/DELETE for DbDataAdapter.Update from the SELECT's key info; the autonumber
// key stays out of the INSERT, so SQLite numbers the row.
using System;
using System.Data;
using System.Data.Common;

namespace JetOleDb
{
    public sealed class JetDataAdapter : DbDataAdapter
    {
        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null) RowUpdating(this, value);
        }
    }

    public sealed class JetCommandBuilder : DbCommandBuilder
    {
        public JetCommandBuilder()
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            // Rows are found by key alone.
            ConflictOption = ConflictOption.OverwriteChanges;
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            // Called with the old adapter to unhook and with the new one to hook.
            if (adapter == DataAdapter) ((JetDataAdapter)adapter).RowUpdating -= Updating;
            else ((JetDataAdapter)adapter).RowUpdating += Updating;
        }

        void Updating(object sender, RowUpdatingEventArgs e) { RowUpdatingHandler(e); }
    }
}
