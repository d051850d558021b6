/*
 * Loads ClassBookPage rows by page ID or by ClassBookID and turns each row into a ClassBookPage
 * object. New pages are inserted through a table shaped by DatabaseUtils and filled by the entity
 * itself.
 */
using System.Data;

namespace BririDor.CMS
{
    public class ClassBookPageServices
    {
        //GetClassBookPage
        public ClassBookPage GetClassBookPage(int ID)
        {
            string sql = "SELECT * FROM ClassBookPage  WHERE ID = " + ID;
            DataTable tb = ut.ExecuteQuery(sql);
            // Only the first matching row is used, and null is returned when nothing matches.
            if (tb.Rows.Count > 0)
            {
                return new ClassBookPage(tb.Rows[0]);
            }            
            return null;
        }

        //GetAllClassBookPage
        public ClassBookPage[] GetAllClassBookPage(int ClassBookID)
        {            
            string sql = "SELECT * FROM ClassBookPage where ClassBookID = " + ClassBookID;
            DataTable tb = ut.ExecuteQuery(sql);
            ClassBookPage[] data = new ClassBookPage[tb.Rows.Count];
            // GetUpperBound(0) is Length - 1, so the loop covers every row. With no rows it is -1,
            // and the result is an empty array.
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new ClassBookPage(tb.Rows[i]);
            }
            return data;
        }

        //InsertClassBookPage
        public int InsertClassBookPage(ClassBookPage b)
        {
            DataTable tb = ut.GetDataTableForInsert("ClassBookPage");
            b.FillDataTableForInsert(tb);
            // "ID" is passed to Insert, and the int it returns is handed straight back to the
            // caller.
            return ut.Insert(tb, "ID");

        }

      

        /// <summary>
        /// Each service instance creates and keeps its own DatabaseUtils.
        /// </summary>
        private DatabaseUtils ut = new DatabaseUtils();
    }
}
