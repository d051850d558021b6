/*
 * Reads and writes StorePage rows through one DatabaseUtils instance per services object. The
 * query methods build SQL text, run it with ExecuteQuery and wrap each returned row in a
 * StorePage. Insert, update and delete pass the StorePage table name and its ID key column to
 * DatabaseUtils helpers.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BririDor.CMS
{
    /// <summary>
    /// This class provides services for working with StorePage class - mainly database work
    /// </summary>
    public class StorePageServices
    {
        /// <summary>
        /// Created with each services object and shared by all of its methods.
        /// </summary>
        DatabaseUtils ut = new DatabaseUtils();

        /// <summary>
        /// Returns null when no row has the ID; only the first returned row is ever used.
        /// </summary>
        public StorePage GetSymbol(int ID)
        {
            string strSql = "SELECT * FROM StorePage " +
                          " WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(strSql);
            if(dt.Rows.Count ==0)
                return null;
            return new StorePage(dt.Rows[0]);
        }

        public StorePage[] GetAllStorePage(string Session)
        {
            // Single quotes are doubled so the value stays one SQL string literal, e.g. a'b
            // becomes 'a''b'; a null session is matched as an empty string.
            string strSql = "SELECT * FROM StorePage WHERE Session = '" + (Session ?? "").Replace("'", "''") + "' order by Id ";
            DataTable dt = ut.ExecuteQuery(strSql);
            // The array is sized to the row count, so no rows gives an empty array, not null;
            // GetUpperBound(0) is then -1 and the loop does not run.
            StorePage[] reslist = new StorePage[dt.Rows.Count];
            for (int i = 0; i <= reslist.GetUpperBound(0); i++)
            {
                reslist[i] = new StorePage(dt.Rows[i]);
            }
            return reslist;
        }

        public StorePage[] GetAllStorePage()
        {
            string strSql = "SELECT * FROM StorePage order by Id ";
            DataTable dt = ut.ExecuteQuery(strSql);
            StorePage[] reslist = new StorePage[dt.Rows.Count];
            for (int i = 0; i <= reslist.GetUpperBound(0); i++)
            {
                reslist[i] = new StorePage(dt.Rows[i]);
            }
            return reslist;
        }

        public StorePage[] GetAllStorePage(DateTime selectedDate)
        {
            // Matches rows whose CreatedDate1 falls on the calendar day of selectedDate; the time
            // of day in selectedDate plays no part.
            string strSql = @"SELECT * FROM StorePage " +
                @"  WHERE YEAR(CreatedDate1) = " + selectedDate.Year + " AND MONTH(CreatedDate1) = " + selectedDate.Month + " AND DAY(CreatedDate1) = " + selectedDate.Day + "" +
                @"  order by  [ID] ";

            DataTable dt = ut.ExecuteQuery(strSql);
            StorePage[] reslist = new StorePage[dt.Rows.Count];
            for (int i = 0; i <= reslist.GetUpperBound(0); i++)
            {
                reslist[i] = new StorePage(dt.Rows[i]);
            }

            return reslist;
        }

        public int InsertStorePage(StorePage s)
        {
            DataTable dtIns = ut.GetDataTableForInsert("StorePage");
            // The StorePage copies its fields into the empty insert table; Insert gets ID as the
            // key column and its int result is returned unchanged.
            s.FillDataTableForInsert(dtIns);
            return ut.Insert(dtIns, "ID");
        }

        public bool UpdateStorePage(StorePage s)
        {
            // The update table is fetched by the object's own ID, so the StorePage must already
            // carry the ID of an existing row.
            DataTable dtUpd = ut.GetDataTableForUpdate("StorePage", "ID", s.ID);
            s.FillDataTableForUpdate(dtUpd);
            return ut.Update(dtUpd);
        }

        public bool DeleteStorePage(int StorePageID)
        {
            return ut.Delete("StorePage", "ID", StorePageID);
        }
    }
}
