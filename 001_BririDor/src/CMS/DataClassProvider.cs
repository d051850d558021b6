/*
 * Base class for record types that copy their values to and from ADO.NET DataRows. Derived classes
 * override the two empty virtual hooks. The internal helpers run FillDataRow either on a new row
 * appended to a table or on an existing row edited in place.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    [Serializable]
    public class DataClassProvider
    {
        protected virtual void SetFromDataRow(DataRow dr)
        {

        }
        protected virtual void FillDataRow(DataRow dr)
        {

        }

        internal void FillDataTableForInsert(DataTable dataTable)
        {
            DataRow dr = dataTable.NewRow();
            FillDataRow(dr);
            dataTable.Rows.Add(dr);
        }

        internal void FillDataTableForUpdate(DataTable dataTable)
        {
            FillDataTableForUpdate(dataTable, 0);
        }

        /// <summary>
        /// The edits sit between BeginEdit and EndEdit so that all column writes are applied as a
        /// single edit. A row index outside the table makes the Rows indexer throw.
        /// </summary>
        internal void FillDataTableForUpdate(DataTable dataTable, int row)
        {
            DataRow dr = dataTable.Rows[row];
            dr.BeginEdit();
            FillDataRow(dr);
            dr.EndEdit();
        }

        protected string FixStr(string s)
        {
            // Turns null into an empty string and returns any other value unchanged.
            if (s == null) return "";

            return s;
        }
    }
}
