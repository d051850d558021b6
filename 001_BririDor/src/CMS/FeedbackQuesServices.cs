/*
 * Reads, inserts and updates feedback questions in the FeedbackQues table through a per-instance
 * DatabaseUtils. It follows the same pattern as the other services: build the SQL, run it, and
 * wrap the rows. Both list queries return only rows whose QuestionStatus is 1.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class FeedbackQuesServices
    {
        private DatabaseUtils ut = new DatabaseUtils();

        public FeedbackQues GetFeedbackQues(int ID)
        {
            string strSql = @"SELECT * FROM  FeedbackQues  WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(strSql);
            if (dt.Rows.Count == 0)
                return null;

            return new FeedbackQues(dt.Rows[0]);

        }

        public FeedbackQues GetFeedbackQues(string Question) {
            // Matches the question text exactly, with quotes doubled. There is no null guard here,
            // so a null Question throws NullReferenceException at Replace.
            string strSql = @"SELECT * FROM  FeedbackQues  WHERE  Question  = '" + Question.Replace("'", "''") + "'";
            DataTable dt = ut.ExecuteQuery(strSql);
            if (dt.Rows.Count == 0)
                return null;

            return new FeedbackQues(dt.Rows[0]);

        }

        public FeedbackQues[] GetAllFeedbackQues()
        {
            string strSql = "SELECT * FROM FeedbackQues  where QuestionStatus = 1";
            DataTable dt = ut.ExecuteQuery(strSql);
            // An empty result gives an empty array, because the upper bound is -1.
            FeedbackQues[] objects = new FeedbackQues[dt.Rows.Count];
            for (int i = 0; i <= objects.GetUpperBound(0); i++)
            {
                objects[i] = new FeedbackQues(dt.Rows[i]);
            }
            return objects;
        }

        public FeedbackQues[] GetAllFeedbackQues(string ActiveSessionId)
        {
            // A null session id becomes an empty string. It then matches rows whose
            // ActiveSessionId is empty, not rows where it is NULL, since SQL equality never
            // matches NULL.
            string strSql = "SELECT * FROM FeedbackQues  where QuestionStatus = 1 AND ActiveSessionId = '" + (ActiveSessionId ?? string.Empty).Replace("'", "''") + "'";
            DataTable dt = ut.ExecuteQuery(strSql);
            FeedbackQues[] objects = new FeedbackQues[dt.Rows.Count];
            for (int i = 0; i <= objects.GetUpperBound(0); i++)
            {
                objects[i] = new FeedbackQues(dt.Rows[i]);
            }
            return objects;
        }

        public int InsertFeedbackQues(FeedbackQues m)
        {
            DataTable dt = ut.GetDataTableForInsert("FeedbackQues");
            m.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");
        }

        public bool UpdateFeedbackQues(FeedbackQues m)
        {
            // The update is keyed on m.ID, so the question must already exist under that ID.
            DataTable dt = ut.GetDataTableForUpdate("FeedbackQues", "ID", m.ID);
            m.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

    }
}
