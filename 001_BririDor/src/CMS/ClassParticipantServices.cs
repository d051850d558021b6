/*
 * Reads ClassParticipant rows through DatabaseUtils, wrapping each row as a ClassParticipant, and
 * inserts one by letting the object fill an insert table that DatabaseUtils then writes.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class ClassParticipantServices
    {
        DatabaseUtils ut = new DatabaseUtils();
        /// <summary>
        /// Get the ClassParticipant Object from database by ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>ClassParticipant class object</returns>
        public ClassParticipant GetClassParticipant(int ID)
        {
            string sql = "SELECT * FROM ClassParticipant  WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(sql);
            // Only the first matching row is used; null means no row had this ID.
            if (dt.Rows.Count >0)
            {
                return new ClassParticipant(dt.Rows[0]);
            }
            return null;
        }

        public ClassParticipant[] GetAllClassParticipant(int ParticipantID)
        {
            string sql = "SELECT * FROM ClassParticipant where ParticipantID = " + ParticipantID;
            DataTable dt = ut.ExecuteQuery(sql);
            // The array is sized to the row count, so no matches give an empty array rather than
            // null; with 3 rows the loop fills indexes 0 to 2.
            ClassParticipant[] result = new ClassParticipant[dt.Rows.Count];
            for (int i = 0; i <= result.GetUpperBound(0); i++)
            {
                result[i] = new ClassParticipant(dt.Rows[i]);
            }
            return result;
        }

        /// <summary>
        /// Insert Object into Database
        /// </summary>
        /// <returns>return the new ID of this Object</returns>
        public int InsertClassParticipant(ClassParticipant c)
        {
            DataTable dt = ut.GetDataTableForInsert("ClassParticipant");
            // The table must come from GetDataTableForInsert before the object fills it.
            c.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");
        }


    }


}
