/*
 * Reads and writes ZoneName rows through ZoneName1 objects, finding zones by symbol alone or by
 * symbol plus original zone name. Zones whose OriginalZoneName starts with Horizontal get their
 * own queries, and GetLastHorzontalZones first finds the highest SymbolID in the table with
 * GetLastZoneSymbolNumber, then returns that symbol's horizontal zones.
 */
using System;
using BririDor.CMS;
using System.Data;
namespace BririDor.EV
{
    public class ZoneNameServices
    {
        DatabaseUtils ut = new DatabaseUtils();
        public int InsertZoneName(ZoneName1 z)
        {
            // The database table is named ZoneName while the row class is ZoneName1; the return
            // value is the ID Insert reads back, or -1.
            DataTable dt = ut.GetDataTableForInsert("ZoneName");
            z.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");
        }
        public ZoneName1 GetZoneName(Int32 SymbolID, string OriginalZoneName)
        {
            // Exact match on the original name; a null name is treated as empty and quotes are
            // doubled.
            string sQuery = "SELECT * FROM ZoneName " +
                            " WHERE SymbolID = " + SymbolID +
                            " AND OriginalZoneName ='" + (OriginalZoneName ?? "").Replace("'", "''") + "'";
            DataTable dt = ut.ExecuteQuery(sQuery);
            if (dt.Rows.Count != 0)
            {
                return new ZoneName1(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public ZoneName1[] GetAllZoneName(Int32 SymbolID)
        {
            // All zones of the symbol ordered by ID; none gives an empty array.
            string sQuery = "SELECT * FROM ZoneName " +
                            " WHERE SymbolID = " + SymbolID + " order by Id ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            ZoneName1[] tab = new ZoneName1[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new ZoneName1(dt.Rows[i]);
            }
            return tab;
        }
        public bool IsHoriZoneNameExists(Int32 SymbolID)
        {
            // True when the symbol has at least one zone whose original name begins with
            // Horizontal.
            string sQuery = "SELECT * FROM ZoneName " +
                            " WHERE SymbolID = " + SymbolID +
                            " AND OriginalZoneName " +
                            " LIKE 'Horizontal%'";
            DataTable dt = ut.ExecuteQuery(sQuery);
               return dt.Rows.Count > 0;
        }
        private int GetLastZoneSymbolNumber()
        {
            // MAX gives NULL on an empty table; its string form is empty, TryParse fails and ret
            // stays 0.
            string sQuery = "SELECT MAX(SymbolID) FROM ZoneName " ;
            DataTable dt = ut.ExecuteQuery(sQuery);
            int ret = 0;
            if (dt.Rows.Count != 0)
            {
                int.TryParse(dt.Rows[0][0].ToString(), out ret);
            }
            return ret;
        }

        public ZoneName1[] GetLastHorzontalZones()
        {
            // An empty table yields 0 here, so the query below looks for SymbolID 0.
            int SymbolId = GetLastZoneSymbolNumber();

            string sQuery = "SELECT * FROM ZoneName " +
           " WHERE SymbolID = " + SymbolId +
            " AND OriginalZoneName " +
            " LIKE 'Horizontal%'";
            DataTable dt = ut.ExecuteQuery(sQuery);
            ZoneName1[] tab = new ZoneName1[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new ZoneName1(dt.Rows[i]);
            }
            return tab;
        }
        public bool UpdateZoneName(ZoneName1 s)
        {
            // Loads the row by s.ID so FillDataTableForUpdate overwrites it, then Update returns
            // true if a row changed.
            DataTable dt = ut.GetDataTableForUpdate("ZoneName",
                "ID", s.ID);
            s.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

    }
}
