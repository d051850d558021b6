/*
 * Reads and writes Audio rows through DatabaseUtils, building SQL text for lookups by ID or
 * SymbolID and handing insert, update and delete to helpers keyed on the "ID" column. Rows with
 * SymbolID 0 count as unassigned. UpdateSymbolID moves every such row to one symbol and
 * DeleteDirty removes every such row, so both act on all unassigned rows at once rather than on a
 * single record.
 */
using System;
using System.Data;
using BririDor.CMS;

namespace BririDor.EV
{
    public class AudioServices
    {
        private DatabaseUtils ut = new DatabaseUtils();  // Database Utility class

        #region "Public: Get Audio properties"
        /// <summary>
        /// To get the Properties of a Audio object by ID
        /// </summary>
        /// <param name="ID">ID</param>
        public Audio GetAudio(int ID)
        {
            string SQLString = "SELECT * FROM Audio  WHERE ID = " + (ID);
            DataTable dt = ut.ExecuteQuery(SQLString);
            if(dt.Rows.Count != 0)
            {
                return new Audio(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This is the same query as GetAllAudio, but only the first row is used. Because of the
        /// ORDER BY, that row is the lowest-ID audio for the symbol. Returns null when the symbol
        /// has none.
        /// </summary>
        public Audio GetAudioBySymbolID(int SymbolID)
        {
            string SQLString = "SELECT * FROM Audio where SymbolID = " + SymbolID + "  Order by Id ";
            DataTable dt = ut.ExecuteQuery(SQLString);
            if(dt.Rows.Count != 0)
            {
                return new Audio(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Get all Audio Object
        /// </summary>
        public Audio[] GetAllAudio(int SymbolID)
        {
            string SQLString = "SELECT * FROM Audio where SymbolID = " + SymbolID + "  Order by Id ";
            DataTable dt = ut.ExecuteQuery(SQLString);
            Audio[] audioFound = new Audio[dt.Rows.Count];
            // GetUpperBound(0) is Count - 1, so an empty result gives -1. The loop then never runs
            // and an empty array is returned, not null.
            for(int i = 0; i <= audioFound.GetUpperBound(0); i++)
            {
                audioFound[i] = new Audio(dt.Rows[i]);
            }

            return audioFound;
        }

        #endregion

        #region "Public: Insert, Update, Delete DB"

        /// <summary>
        /// Reassigns every row whose SymbolID is 0, whichever caller inserted it. The bool is
        /// whatever ExecuteCommand reports.
        /// </summary>
        public bool UpdateSymbolID(int SymbolID)
        {
            string SQLString = "UPDATE   Audio SET  SymbolID = " + SymbolID + " WHERE  SymbolID = 0 ";          
            return ut.ExecuteCommand(SQLString);
        }

        public bool DeleteDirty()
        {
            // Deletes every unassigned row in one statement, matched by the same SymbolID = 0 rule
            // that UpdateSymbolID uses.
            string SQLString = "DELETE FROM  Audio WHERE  SymbolID = 0 " ;

            return ut.ExecuteCommand(SQLString);            
        }
        /// <summary>
        /// To insert Audio into Database
        /// </summary>
        /// <param name="s">An Audio object</param>
        public int InsertAudio(Audio s)
        {
            DataTable insert = ut.GetDataTableForInsert("Audio");

            // The object must fill the blank insert table before ut.Insert runs. The return value
            // is what Insert yields for the "ID" key column.
            s.FillDataTableForInsert(insert);

            return ut.Insert(insert,"ID");
        }

        /// <summary>
        /// To update Audio's Properties in Database
        /// </summary>
        /// <param name="s">A Audio object</param>
        public bool UpdateAudio(Audio s)
        {
            // Loads the existing row matching s.ID as the update target, and the object then
            // overwrites its columns.
            DataTable update = ut.GetDataTableForUpdate("Audio","ID",s.ID);

            s.FillDataTableForUpdate(update);

            return ut.Update(update);
        }
        /// <summary>
        /// To Delete Audio from Database
        /// </summary>
        /// <param name="ID">ID</param>
        public bool DeleteAudio(int ID)
        {
            return ut.Delete("Audio","ID",ID);
        }
        #endregion
    }	// end AudioServices
}
