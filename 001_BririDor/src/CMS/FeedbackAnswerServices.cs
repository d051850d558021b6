/*
 * Reads and writes rows of the FeedbackAnswer table through a shared DatabaseUtils helper, by
 * building SQL text and handing it to ut.ExecuteQuery. Lookups return either a single
 * FeedbackAnswer, an array of them, or a raw DataTable for binding, and most are scoped to one
 * SessionId. String inputs pass through EscapeSql before being placed inside quoted literals.
 * Inserts and updates follow a two-step pattern: ut supplies a DataTable shaped for the table, the
 * entity fills it, and ut writes it back.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
	public class FeedbackAnswerServices
	{
		/// <summary>
		/// Each service instance builds its own DatabaseUtils, and every query and write in the
		/// class goes through it.
		/// </summary>
		DatabaseUtils ut = new DatabaseUtils();

        /// <summary>
        /// Doubles every single quote, which is how SQL writes a quote inside a quoted literal. For
        /// example, O'Neil becomes O''Neil. A null value becomes an empty string, so the query then
        /// compares against ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

		public FeedbackAnswer GetFeedbackAnswer(int ID)
		{

            string sql = "SELECT * FROM " + " FeedbackAnswer " + " WHERE ID = " + ID;
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
		    // Only the first matching row is turned into an entity. With no match the method
		    // returns null rather than throwing.
		    if (dt.Rows.Count >0)
		         return new FeedbackAnswer(dt.Rows[0]);	
		    else
		        return null;
		}
        public FeedbackAnswer GetFeedbackAnswerByQID(int FeedbackQuesID, string SessionId)
        {

            string sql = "SELECT * FROM " + " FeedbackAnswer " + " WHERE FeedbackQuesID = " + FeedbackQuesID + " AND SessionID = '" + EscapeSql(SessionId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            if (dt.Rows.Count > 0)
                return new FeedbackAnswer(dt.Rows[0]);
            else
                return null;
        }
        public DataTable GetAllFeedbackAnswers(string SessionId)
        {
            // The inner join drops any answer whose FeedbackQuesID has no FeedbackQues row, so it
            // can return fewer rows than GetAllFeedbackAnswersBySession.
            string sql = "SELECT fa.ID, fa.FeedbackQuesID,fq.Question,fa.Answer FROM FeedbackAnswer fa INNER JOIN FeedbackQues fq " +
                       " ON fa.FeedbackQuesID = fq.ID " +
                       " where fa.SessionID = '" + EscapeSql(SessionId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }

        public DataTable GetSessionList()
        {
            // Lists each session once, newest-sorting text first. The order is by string, so "9"
            // sorts before "10".
            string sql = "SELECT distinct  SessionId   FROM FeedbackAnswer order by SessionId desc ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        public DataTable GetParticipentList()
        {
            string sql = "SELECT distinct  ParticipentID   FROM FeedbackAnswer order by ParticipentID ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        public DataTable GetParticipentList(string ActiveSessionId)
        {
            string sql = "SELECT distinct  ParticipentID   FROM FeedbackAnswer WHERE SessionID = '" + EscapeSql(ActiveSessionId) + "' order by ParticipentID ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }

		/// <summary>
		/// Returns an empty array, not null, when the session has no answers.
		/// </summary>
		public FeedbackAnswer[] GetAllFeedbackAnswersBySession(string SessionId)
		{
			string sql = "SELECT * FROM FeedbackAnswer " + " WHERE SessionId = '"+EscapeSql(SessionId)+"'" ;
			System.Data.DataTable dt = ut.ExecuteQuery(sql);			
			FeedbackAnswer[] arrRecords = new FeedbackAnswer[dt.Rows.Count];

			// With zero rows GetUpperBound(0) is -1, so the loop body never runs.
			for (int i=0; i<=arrRecords.GetUpperBound(0); i++)
				arrRecords[i] = new FeedbackAnswer(dt.Rows[i]);

			return arrRecords;
		}

        public DataTable GetAllFeedbackAnswersQuestion(string SessionId, string Question)
        {
            // This filters on the Question text stored on FeedbackAnswer itself, not on
            // FeedbackQues. Question is quoted with the same doubling but without null handling,
            // so a null Question throws before any query runs.
            string sql = "SELECT FeedbackAnswer.ID, FeedbackAnswer.ParticipentID, FeedbackAnswer.Answer " +
                       " FROM FeedbackAnswer " +
                       " WHERE FeedbackAnswer.SessionID = '" + EscapeSql(SessionId) + "' "+                 
                       " AND FeedbackAnswer.Question = '" + Question.Replace("'","''") + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }

        public DataTable GetAllFeedbackAnswersBySession(string SessionId,string ParticipentID )
        {
            string sql = "SELECT fa.Question,fa.Answer,fa.ID  FROM FeedbackAnswer fa  " +
                "where fa.SessionID = '" + EscapeSql(SessionId) + "' and fa.ParticipentID = '" + EscapeSql(ParticipentID) + "'";
                
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        /// <summary>
        /// True as soon as any answer row carries this SessionId; the rows themselves are
        /// discarded.
        /// </summary>
        public bool CheckIsSessionExists(string SessionId)
        {
            string sql = "SELECT * FROM " + " FeedbackAnswer " + " WHERE SessionId = '" + EscapeSql(SessionId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return (dt.Rows.Count > 0);
        }


		/// <summary>
		/// Fills a blank insert-shaped table from the entity, then passes it to ut.Insert with "ID"
		/// as the key column name. The int that ut.Insert produces is returned unchanged.
		/// </summary>
		public int InsertFeedbackAnswer(FeedbackAnswer b)
		{
            DataTable dt = ut.GetDataTableForInsert("FeedbackAnswer");
            b.FillDataTableForInsert(dt);
            return (ut.Insert(dt, "ID"));
		}

		public bool UpdateFeedbackAnswer(FeedbackAnswer m)
		{
            // The row is loaded by m.ID first so that FillDataTableForUpdate overwrites an
            // existing row. If the fill came before the load, there would be no table to fill.
            DataTable dt = ut.GetDataTableForUpdate("FeedbackAnswer", "ID", m.ID);
            m.FillDataTableForUpdate(dt);
            return (ut.Update(dt));
		}

		public bool DeleteFeedbackAnswer(int ID)
		{
            return (ut.Delete("FeedbackAnswer", "ID", ID));
		}


	}
}
