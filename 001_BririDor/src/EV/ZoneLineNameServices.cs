/*
 * Reads, inserts and updates ZoneLineName rows through a per-instance DatabaseUtils, converting
 * rows to ZoneLineName1 objects and back. For writes, the object fills a table supplied by
 * DatabaseUtils: an empty one for insert, or for update the table fetched by the record's ID.
 * Queries are scoped by SymbolID, and string inputs are quote-escaped before concatenation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BririDor.CMS;
namespace BririDor.EV
{
    public class ZoneLineNameServices
    {
        private DatabaseUtils ut = new DatabaseUtils();
        public ZoneLineNameServices()
        {
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public int InsertZoneLineName(ZoneLineName1 z)
        {
            DataTable d = ut.GetDataTableForInsert("ZoneLineName");
            z.FillDataTableForInsert(d);
            return ut.Insert(d, "ID");
        }

        public bool UpdateZoneLineName(ZoneLineName1 s)
        {
            // The table is loaded by s.ID, so s.ID must name the row to change; the bool result
            // comes straight from ut.Update.
            DataTable tbl = ut.GetDataTableForUpdate("ZoneLineName", "ID", s.ID);
            s.FillDataTableForUpdate(tbl);
            return ut.Update(tbl);
        }

        public ZoneLineName1[] GetAllZoneLineName(int SymbolID)
        {
            string strSql;
            // Rows come back in ascending Id order; a SymbolID with no rows yields a zero-length
            // array.
            strSql = @"SELECT * FROM ZoneLineName WHERE SymbolID = " + SymbolID + " order by Id ";
            DataTable dt = ut.ExecuteQuery(strSql);
            ZoneLineName1[] rts = new ZoneLineName1[dt.Rows.Count];
            for (int i = 0; i <= rts.GetUpperBound(0); i++)
            {
                rts[i] = new ZoneLineName1(dt.Rows[i]);
            }
            return rts;
        }

        public ZoneLineName1 GetZoneLineName(int SymbolID, string OriginalZoneLineName)
        {
            // Both SymbolID and the exact OriginalZoneLineName must match; only the first matching
            // row is returned, or null when there is none.
            string sqlStr = "SELECT * FROM ZoneLineName  WHERE SymbolID = " + SymbolID + " AND OriginalZoneLineName ='" + EscapeSql(OriginalZoneLineName) + "'";
            DataTable dataTable = ut.ExecuteQuery(sqlStr);
            if (dataTable.Rows.Count != 0)
            {
                return new ZoneLineName1(dataTable.Rows[0]);
            }
            else
                return null;
        }
    }
}
