/*
 * Stores and reads image rows tied to a symbol through SymbolID, including stepping through one
 * symbol's images in ascending ID order. Rows whose SymbolID is 0 are handled as a group:
 * UpdateSymbolID assigns all of them to one symbol and DeleteDirty removes them. Each method
 * builds a SQL string and runs it through its own DatabaseUtils.
 */
using System;
using BririDor.CMS;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;
namespace BririDor.EV
{
    public class SymbolImageServices
    {
        DatabaseUtils ut = new DatabaseUtils();
        public SymbolImage GetSymbolImage(Int32 ID)
        {
            string sQuery = "SELECT * FROM SymbolImage " +
                            " WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(sQuery);
            if (dt.Rows.Count != 0)
            {
                return new SymbolImage(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public SymbolImage GetSymbolLastImage(Int32 SymbolID)
        {
            // Takes the row with the highest ID for the symbol, reading only ID, SymbolID and
            // Data.
            string sQuery = "SELECT  TOP 1 ID,SymbolID,Data " +
                            " FROM SymbolImage " +
                            " WHERE SymbolID = " + SymbolID + " ORDER BY ID desc ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            if (dt.Rows.Count != 0)
            {
                return new SymbolImage(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public SymbolImage GetSymbolImage(Int32 SymbolID, Int32 LastID)
        {
            // Returns the first image of the symbol with an ID above LastID; with images 3, 8 and
            // 12, LastID 8 gives 12 and LastID 12 gives null.
            string sQuery = "SELECT TOP 1 ID,SymbolID,Data " +
                            "FROM SymbolImage " +
                            " WHERE SymbolID = " + SymbolID + " AND ID > " + LastID + " ORDER BY ID ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            if (dt.Rows.Count != 0)
            {
                return new SymbolImage(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public SymbolImage[] GetAllSymbolImage(Int32 SymbolID)
        {          
            // All images of the symbol in ascending ID order; none gives an empty array.
            string sQuery = "SELECT * FROM SymbolImage where SymbolID = " +SymbolID+  " Order by Id ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            SymbolImage[] tab = new SymbolImage[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new SymbolImage(dt.Rows[i]);
            }
            return tab;
        }

       
        public Int32 InsertSymbolImage(SymbolImage s)
        {
            DataTable dt = ut.GetDataTableForInsert("SymbolImage");
            s.FillDataTableForInsert(dt);
            // Returns the ID Insert reads back, or -1 if no row was added.
            return ut.Insert(dt, "ID");
        }


        public bool DeleteSymbolImage(Int32 SymbolImageID)
        {
            // True only if a row with this ID was removed.
            return ut.Delete("SymbolImage", "ID", SymbolImageID);
        }

        public bool UpdateSymbolID(Int32 SymbolID)
        {
            // Moves every row still at SymbolID 0 to the given symbol in one statement; true if at
            // least one row moved.
            string sQuery = "UPDATE   SymbolImage " +
                            "SET  SymbolID = " + SymbolID + " " +
                "WHERE  SymbolID = 0 ";
            return ut.ExecuteCommand(sQuery);
        }
        public bool DeleteDirty()
        {
            // Removes every image still at SymbolID 0.
            string sQuery = "DELETE FROM  SymbolImage " +
                            "WHERE  SymbolID = 0 ";
            return ut.ExecuteCommand(sQuery);
        }

        public bool DeleteAll(Int32 SymbolID)
        {
            // Removes all images of one symbol; DeleteStandard calls this for each symbol before
            // deleting the symbols.
            string sQuery = "DELETE FROM  SymbolImage " +
                            "WHERE  SymbolID =" + SymbolID;
            return ut.ExecuteCommand(sQuery);
        }


    }
}
