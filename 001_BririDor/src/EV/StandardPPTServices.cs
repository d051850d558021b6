/*
 * Reads, inserts and deletes rows of the StandardPPT table through one DatabaseUtils instance. The
 * query methods build SQL text, run it and wrap each returned row in a StandardPPT. Insert and
 * delete hand the work to DatabaseUtils with "ID" as the key column.
 */
using System.Data;
using BririDor.CMS;
namespace BririDor.EV
{
    public class StandardPPTServices
    {
        /// <summary>
        /// Shared by every method of this instance.
        /// </summary>
        DatabaseUtils ut = new DatabaseUtils();
        public StandardPPTServices()
        { 
        
        }
        public StandardPPT GetStandardPPT(int ID)
        {
            string strsql = "SELECT * FROM ";
            strsql += " StandardPPT ";
            // ID is an int, so the concatenation produces a plain number in the WHERE clause.
            strsql += " WHERE ID = " + ID;
            DataTable dt = this.ut.ExecuteQuery(strsql);
            // Returns null when no row matches; when rows exist, only the first is used.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return new StandardPPT(dt.Rows[0]);
            }
        }
        public StandardPPT[] GetAllStandardPPT(int StandardID)
        {
            string strsql = "SELECT * FROM ";
            strsql += " StandardPPT ";
            strsql += " WHERE StandardID = " + StandardID;
            // Sorting by ID keeps the array order the same between calls.
            strsql += " ORDER BY [ID] ";
            DataTable dt = this.ut.ExecuteQuery(strsql);
            StandardPPT[] newFonts = new StandardPPT[dt.Rows.Count];
            // GetUpperBound(0) is Length - 1, so an empty result gives -1, the loop does not run
            // and an empty array is returned.
            for (int i = 0; i <= newFonts.GetUpperBound(0); i++)
            {
                newFonts[i] = new StandardPPT(dt.Rows[i]);
            }
            return newFonts;
        }
        public StandardPPT[] GetAllStandardPPT(int StandardID ,StandardPPT.ContentType type)
        {
            string strsql = "SELECT * FROM ";
            strsql += " StandardPPT ";
            strsql += " WHERE StandardID = " + StandardID;
            // The enum is cast to int so the filter compares against the number stored in the type
            // column; for example, a ContentType with value 2 adds " AND type = 2".
            strsql += " AND type = " + (int)type;
            strsql += " ORDER BY [ID] ";
            DataTable dt = this.ut.ExecuteQuery(strsql);
            StandardPPT[] newFonts = new StandardPPT[dt.Rows.Count];
            for (int i = 0; i <= newFonts.GetUpperBound(0); i++)
            {
                newFonts[i] = new StandardPPT(dt.Rows[i]);
            }
            return newFonts;
        }

        /// <summary>
        /// Gets an empty table shaped for StandardPPT, lets the entity fill it, then returns what
        /// ut.Insert yields for key column "ID".
        /// </summary>
        public int InsertStandardPPT(StandardPPT b)
        {
            DataTable dt = this.ut.GetDataTableForInsert("StandardPPT");
            b.FillDataTableForInsert(dt);
            return this.ut.Insert(dt, "ID");
        }

        /// <summary>
        /// Returns the result of ut.Delete for the row whose ID column equals StandardPPTID.
        /// </summary>
        public bool DeleteStandardPPT(int StandardPPTID)
        {
            return this.ut.Delete("StandardPPT", "ID", StandardPPTID);
        }
    }
}
