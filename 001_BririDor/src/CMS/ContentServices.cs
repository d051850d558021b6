/*
 * Reads and writes Content records by building SQL text and passing it to a DatabaseUtils instance
 * owned by each service object. Query methods wrap each returned DataRow in a Content through its
 * DataRow constructor. Inserts and updates work the other way round: they ask DatabaseUtils for an
 * empty or keyed table, let the Content fill it, and hand the table back.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    internal class ContentServices
    {
        private DatabaseUtils ut = new DatabaseUtils();

        public Content GetContent(int ID)
        {
            // ID is an int, so it is inserted as a numeric literal. If no row matches the method
            // returns null, and if several match only the first is used.
            string strSql = @"SELECT * FROM  Content  WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(strSql);
            if (dt.Rows.Count == 0)
                return null;

            return new Content(dt.Rows[0]);

        }

        public bool IsContentNameExits(string ContentName)
        {
            // A null name is treated as empty, and single quotes are doubled, so it's becomes
            // 'it''s' inside the SQL literal.
            string strSql = @"SELECT * FROM  Content  WHERE ContentName = '" + (ContentName ?? string.Empty).Replace("'", "''") + "'";
            DataTable dt = ut.ExecuteQuery(strSql);
            return dt.Rows.Count>0;
        }
        public bool IsBookNameExits(string BookName)
        {
            // Applies the same quoting to the BookName column of the same table.
            string strSql = @"SELECT * FROM  Content  WHERE BookName = '" + (BookName ?? string.Empty).Replace("'", "''") + "'";
            DataTable dt = ut.ExecuteQuery(strSql);
            return dt.Rows.Count > 0;
        }
        public int InsertContent(Content m)
        {
            // Takes the table shape from GetDataTableForInsert and lets the Content fill it. It
            // then returns whatever int DatabaseUtils.Insert reports for the "ID" column.
            DataTable dt = ut.GetDataTableForInsert("Content");
            m.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");
        }

        public bool UpdateContent(Content m)
        {
            // Loads the row whose ID column equals m.ID, so m.ID must already identify a stored
            // row before the Content's values are written into it.
            DataTable dt = ut.GetDataTableForUpdate("Content", "ID", m.ID);
            m.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

        public Content[] GetAllContent()
        {
            string strSql = "SELECT * FROM Content ";
            DataTable dt = ut.ExecuteQuery(strSql);
            // GetUpperBound(0) is Length - 1. An empty result gives -1, so the loop never runs and
            // an empty array is returned, never null.
            Content[] objects = new Content[dt.Rows.Count];
            for (int i = 0; i <= objects.GetUpperBound(0); i++)
            {
                objects[i] = new Content(dt.Rows[i]);
            }
            return objects;
        }

        /// <summary>
        /// To Get Content According to the Type Get Single Courses or Complete Course
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Content[] GetAllContent(Content.ContentTypeEnum type)
        {
            // Casting the enum to int makes the query compare ContentType against the member's
            // numeric value.
            string strSql = "SELECT * FROM Content where ContentType = " + (int)type;

            DataTable dt = ut.ExecuteQuery(strSql);
            Content[] objects = new Content[dt.Rows.Count];
            for (int i = 0; i <= objects.GetUpperBound(0); i++)
            {
                objects[i] = new Content(dt.Rows[i]);
            }
            return objects;
        }

        /// <summary>
        /// To Get Content According to the Course
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public Content[] GetAllContent(int CourseID)
        {
            // Selects through the Course_Content link table. Because of IN, content linked to the
            // course twice still appears once.
            string strSql = "SELECT * FROM Content where [ID]  IN  (SELECT ContentID FROM Course_Content WHERE CourseID = " + CourseID + ")";

            DataTable dt = ut.ExecuteQuery(strSql);
            Content[] objects = new Content[dt.Rows.Count];
            for (int i = 0; i <= objects.GetUpperBound(0); i++)
            {
                objects[i] = new Content(dt.Rows[i]);
            }
            return objects;
        }


        /// <summary>
        ///  To Delete Content 
        /// </summary>
        /// <param name="ContentID"></param>
        /// <returns></returns>
        public bool DeleteContent(int ContentID)
        {
            // Deletes by the ID column and returns the result of DatabaseUtils.Delete.
            return ut.Delete("Content", "ID", ContentID);
        }

        
    }
}
