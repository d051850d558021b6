/*
 * Runs Course table reads and writes through one DatabaseUtils field. GetCourse returns the first
 * row for an ID as a Course, or null when none matches. Each list method runs a single SELECT,
 * sizes an array to the row count and wraps each row, in Course or, for GetAllCourseTbl, in
 * Course1. An empty result gives an empty array, never null. Insert and update ask the helper for
 * a table, let the Course fill it, then return the helper's result.
 */
using System.Data;
using System.Data.SqlClient;
namespace BririDor.EV
{
    public class CourseServices
    {
        private BririDor.CMS.DatabaseUtils ut = new BririDor.CMS.DatabaseUtils();

        public Course GetCourse(int ID)
        {

            string sqlquery = "SELECT * FROM Course  WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(sqlquery);
            if (dt.Rows.Count != 0)
            {
                return new Course(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public Course[] GetAllCourse()
        {

            string sqlquery = "SELECT * FROM Course  Order by Id ";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            Course[] data = new Course[dt.Rows.Count];
            // GetUpperBound(0) is Length - 1, so an empty result (upper bound -1) skips the loop;
            // with 3 rows the loop runs i = 0, 1, 2.
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new Course(dt.Rows[i]);
            }
            return data;
        }

        public Course1[] GetAllCourseTbl()
        {

            string sqlquery = "SELECT * FROM Course  Order by Id ";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            Course1[] data = new Course1[dt.Rows.Count];
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new Course1(dt.Rows[i]);
            }
            return data;
        }

        public Course[] GetAllCourse(bool IsStudentVersion)
        {

            // The bool is concatenated as its .NET text, True or False, straight into the WHERE
            // clause.
            string sqlquery = "SELECT * FROM Course WHERE IsStudentVersion = "+IsStudentVersion+" Order by Id ";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            Course[] data = new Course[dt.Rows.Count];
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new Course(dt.Rows[i]);
            }
            return data;
        }
        public Course[] GetAllCourseToWorkTeacher()
        {

            string sqlquery = "SELECT * FROM Course WHERE   (IsActiveAsTeacher =true) Order by Id ";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            Course[] data = new Course[dt.Rows.Count];
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new Course(dt.Rows[i]);
            }
            return data;
        }
        public Course[] GetAllCourseToWorkTeacherLevel1And2()
        {

            // Same filter as GetAllCourseToWorkTeacher but drops rows whose Level1 is 3. Rows with
            // a NULL Level1 also fail the <> test in SQL and are left out.
            string sqlquery = "SELECT * FROM Course WHERE   (IsActiveAsTeacher =true) AND Level1 <> 3 Order by Id ";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            Course[] data = new Course[dt.Rows.Count];
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new Course(dt.Rows[i]);
            }
            return data;
        }
        public Course[] GetAllCourseToWorkTeacherLevel3()
        {
            // Unlike the other teacher queries, this one does not test IsActiveAsTeacher at all.
            string sqlquery = "SELECT * FROM Course WHERE    Level1 = 3 Order by Id ";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            Course[] data = new Course[dt.Rows.Count];
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new Course(dt.Rows[i]);
            }
            return data;
        }
        public Course[] GetAllCourseToWorkAll()
        {

            // No ORDER BY here, so row order is whatever the database returns, unlike the other
            // list methods.
            string sqlquery = "SELECT * FROM Course WHERE  ( (IsActiveAsTeacher =true)   OR  (IsActiveAsStudent =true)) ";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            Course[] data = new Course[dt.Rows.Count];
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new Course(dt.Rows[i]);
            }
            return data;
        }
        public int InsertCourse(Course s)
        {
            DataTable dt = ut.GetDataTableForInsert("Course");
            s.FillDataTableForInsert(dt);

            return ut.Insert(dt, "ID");
        }
        public bool UpdateCourse(Course s)
        {
            // The helper is given the table name, key column and this course's ID to build the
            // table that FillDataTableForUpdate then fills.
            DataTable dt = ut.GetDataTableForUpdate("Course", "ID", s.ID);
            s.FillDataTableForUpdate(dt);

            return ut.Update(dt);
        }
        public bool DeleteCourse(int CourseID)
        {
            return ut.Delete("Course", "ID", CourseID);
        }
    }
}
