/*
 * Loads Feedback rows by appending the given text, such as a WHERE or ORDER BY clause, to a SELECT
 * on the Feedback table and wrapping each row; an empty string returns every row.
 */
using System.Data;
using System.Data.SqlClient;
using BririDor.CMS;

namespace BririDor.EV
{
    public class FeedbackServices
    {
        DatabaseUtils ut = new DatabaseUtils();

        public Feedback[] GetAllFeedback(string where)
        {
            string strSql = "SELECT * FROM Feedback " + where;

            DataTable dt = ut.ExecuteQuery(strSql);
            Feedback[] reslist = new Feedback[dt.Rows.Count];
            for (int i = 0; i <= reslist.GetUpperBound(0); i++)
            {
                reslist[i] = new Feedback(dt.Rows[i]);
            }
            return reslist;
        }
    }
}
