/*
 * Looks up, lists, inserts and updates MultiChoiceQuesAnswer rows, keyed by ID or by question and
 * answer text, through its own DatabaseUtils. Each lookup builds a SQL string, runs it with
 * ExecuteQuery and wraps the rows in MultiChoiceQuesAnswer objects, while writes use
 * DatabaseUtils' fetch, fill and Insert or Update cycle.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BririDor.CMS;
namespace BririDor.CMS
{
    public class MultiChoiceQuesAnswerServices
    {
        /// <summary>
        /// Built with the service, so construction reads the DatabaseType app setting.
        /// </summary>
        DatabaseUtils ut = new DatabaseUtils();
        public MultiChoiceQuesAnswer GetMultiChoiceQuesAnswer(Int32 ID)
        {
            string sQuery = "SELECT * FROM  MultiChoiceQuesAnswer " +
                            " WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(sQuery);
            // A missing ID yields null, not an exception.
            if (dt.Rows.Count != 0)
            {
                return new MultiChoiceQuesAnswer(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public bool IsMultiChoiceQuesAnswerExits(Int32 ID, string Answer)
        {
            // True when any row for this question holds exactly this answer text; quotes are
            // doubled, and a null Answer throws NullReferenceException because it is not replaced
            // first.
            string sQuery = "SELECT * FROM  MultiChoiceQuesAnswer " +
                " WHERE QuestionId = " + ID + " and Answer = '" + Answer.Replace("'","''") + "'";
            DataTable dt = ut.ExecuteQuery(sQuery);
            return dt.Rows.Count > 0;
        }

        public MultiChoiceQuesAnswer GetMultiChoiceQuesAnswer(Int32 QuestionId, string Answer)
        {
            string sQuery = "SELECT * FROM  MultiChoiceQuesAnswer " +
                            " WHERE QuestionId = " + QuestionId +
                            " AND Answer = '" + Answer.Replace("'","''") + "'";
            // With several rows for the same question and answer, only the first returned by the
            // database is used, and the query sets no order.
            DataTable dt = ut.ExecuteQuery(sQuery);
            if (dt.Rows.Count != 0)
            {
                return new MultiChoiceQuesAnswer(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public MultiChoiceQuesAnswer[] GetAllMultiChoiceQuesAnswer()
        {
            // No ORDER BY, so the array follows whatever order the database returns.
            string sQuery = "SELECT * FROM MultiChoiceQuesAnswer " +
                            " ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            MultiChoiceQuesAnswer[] tab = new MultiChoiceQuesAnswer[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new MultiChoiceQuesAnswer(dt.Rows[i]);
            }
            return tab;
        }
        public MultiChoiceQuesAnswer[] GetAllMultiChoiceQuesAnswer(int QuestionId)
        {
            string sQuery = "SELECT * FROM MultiChoiceQuesAnswer " +
                            " where QuestionId =  " + QuestionId + "  and  AnswerStatus = 1 order by [ID] ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            MultiChoiceQuesAnswer[] tab = new MultiChoiceQuesAnswer[dt.Rows.Count];
            // An empty result makes GetUpperBound -1, so the loop is skipped.
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new MultiChoiceQuesAnswer(dt.Rows[i]);
            }
            return tab;
        }
        public int InsertMultiChoiceQuesAnswer(MultiChoiceQuesAnswer m)
        {
            DataTable dt = ut.GetDataTableForInsert("MultiChoiceQuesAnswer");
            m.FillDataTableForInsert(dt);
            // Returns the ID Insert reads back, or -1 if no row was added.
            return ut.Insert(dt, "ID");
        }
        public bool UpdateMultiChoiceQuesAnswer(MultiChoiceQuesAnswer m)
        {
            // Loads the existing row by m.ID so the update changes that row rather than adding
            // one.
            DataTable dt = ut.GetDataTableForUpdate("MultiChoiceQuesAnswer",
           "ID", m.ID);
            m.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

    }
}
