using System;
using System.Data;
using BririDor.CMS;

namespace BririDor.CMS.EV
{
    public class CourseContentServices
    {
        private DatabaseUtils ut = new DatabaseUtils();  // Database Utility class

        #region "Public: Get Course_Content properties"
        /// <summary>
        /// To get the Properties of a Course_Content object by ID
        /// </summary>
        /// <param name="ID">ID</param>
        public CourseContent GetCourseContent(int ID)
        {
            // The ID is appended into the SQL text as an int, so only digits and a sign reach the
            // query. No matching row gives null rather than an exception.
            string SQLString = "SELECT * FROM Course_Content  WHERE ID = " + (ID);
            DataTable dt = ut.ExecuteQuery(SQLString);
            // If several rows share the ID, only the first in the order the database returns them
            // is used.
            if(dt.Rows.Count != 0)
            {
                return new CourseContent(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// To check whether a Course_Content exists for the given course and content
        /// </summary>
        /// <param name="CourseID">CourseID</param>
        /// <param name="ContentID">ContentID</param>
        public bool IsCourseContentExist(int CourseID, int ContentID)
        {
            // Any number of matching rows counts as existing, so duplicate course and content
            // pairs are not detected here.
            string SQLString = "SELECT * FROM Course_Content  WHERE CourseID = " + (CourseID) + " AND ContentID = " + (ContentID);
            DataTable dt = ut.ExecuteQuery(SQLString);

            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Get all Course_Content Object
        /// </summary>
        public CourseContent[] GetAllCourseContent(int CourseID)
        {
            string SQLString = "SELECT * FROM Course_Content  WHERE CourseID = " + (CourseID);
            DataTable dt = ut.ExecuteQuery(SQLString);
            // The array is sized to the row count, so a course with no content gives an empty
            // array, never null.
            CourseContent[] courseContentFound = new CourseContent[dt.Rows.Count];
            // GetUpperBound(0) is Length - 1, so for 3 rows i runs 0, 1, 2. For 0 rows it is -1
            // and the loop body never runs.
            for(int i = 0; i <= courseContentFound.GetUpperBound(0); i++)
            {
                courseContentFound[i] = new CourseContent(dt.Rows[i]);
            }

            return courseContentFound;
        }

        #endregion

        #region "Public: Insert, Update, Delete DB"
        /// <summary>
        /// To insert Course_Content into Database
        /// </summary>
        /// <param name="s">An Course_Content object</param>
        public int InsertCourseContent(CourseContent s)
        {
            DataTable insert = ut.GetDataTableForInsert("Course_Content");

            // The row is filled by the object itself, so the columns written depend on
            // CourseContent and not on this service.
            s.FillDataTableForInsert(insert);

            // Returns whatever Insert reports for the "ID" column, which callers can store back as
            // the new ID.
            return ut.Insert(insert, "ID");
        }

        /// <summary>
        /// To update Course_Content's Properties in Database
        /// </summary>
        /// <param name="s">A Course_Content object</param>
        public bool UpdateCourseContent(CourseContent s)
        {
            // The update table is fetched by s.ID, so s must already hold the database ID of an
            // existing row.
            DataTable update = ut.GetDataTableForUpdate("Course_Content", "ID", s.ID);

            s.FillDataTableForUpdate(update);

            return ut.Update(update);
        }
        /// <summary>
        /// To Delete Course_Content from Database
        /// </summary>
        /// <param name="ID">ID</param>
        public bool DeleteCourseContent(int ID)
        {
            return ut.Delete("Course_Content", "ID", ID);
        }
        /// <summary>
        /// To Delete All Course_Content from Database By Course
        /// </summary>
        /// <param name="CourseID">CourseID</param>
        public bool DeleteAllCourseContent(int CourseID)
        {
            // Removes every content link of the course in one statement. A CourseID with no rows
            // still runs the command.
            string SQLString = "DELETE FROM Course_Content WHERE CourseID = " + (CourseID);
            return ut.ExecuteCommand(SQLString);
        }
        #endregion
    }	// end CourseContentServices
}
