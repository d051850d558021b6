/*
 * Reads and writes rows of the MultiChoiceQues table through one DatabaseUtils helper, building
 * SQL text by concatenation and wrapping each returned DataRow in a MultiChoiceQues. Lookups
 * return null or an empty array when nothing matches. Inserts and updates first get a DataTable
 * from the helper, let the entity fill it, then pass it back to the helper.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class MultiChoiceQuesServices
    {
        DatabaseUtils ut = new DatabaseUtils();
        public MultiChoiceQuesServices()
        {
        }

        public MultiChoiceQues GetMultiChoiceQues(int ID)
        {
            string selectQuery = "SELECT * FROM  MultiChoiceQues  WHERE ID = " + ID;
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            if (tbl.Rows.Count == 0) return null;
            else return new MultiChoiceQues(tbl.Rows[0]);
        }

        public MultiChoiceQues GetMultiChoiceQues(string Question)
        {
            // Each apostrophe is doubled so the text stays inside the quoted literal, e.g. it's
            // becomes it''s. If several rows match, only the first is returned.
            string selectQuery = "SELECT * FROM  MultiChoiceQues   WHERE Question = '"+Question.Replace("'","''")+"'";   
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            if (tbl.Rows.Count == 0) return null;
            else return new MultiChoiceQues(tbl.Rows[0]);
        }
        public bool IsMultiChoiceQuesExits(string Question)
        {
            string selectQuery = "SELECT * FROM  MultiChoiceQues  WHERE Question = '" + Question.Replace("'", "''") + "'";
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            // Any count above zero counts as existing, so duplicates still give true.
            return (tbl.Rows.Count > 0);
        }
        public MultiChoiceQues[] GetAllMultiChoiceQues()
        {
            // Only rows with QuestionStatus 1 are returned. With zero rows the array has length 0,
            // GetUpperBound(0) is -1 and the loop never runs.
            string selectQuery = "SELECT * FROM MultiChoiceQues  where QuestionStatus = 1 ";
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            MultiChoiceQues[] arr = new MultiChoiceQues[tbl.Rows.Count];
            for (int i = 0; i <= arr.GetUpperBound(0); i++)
            {
                arr[i] = new MultiChoiceQues(tbl.Rows[i]);
            }
            return arr;
        }
        public MultiChoiceQues[] GetAllMultiChoiceQues(string ActiveSessionID)
        {
            // A null ActiveSessionID becomes an empty string, so it matches rows with an empty
            // session ID instead of throwing.
            string selectQuery = "SELECT * FROM MultiChoiceQues  where QuestionStatus = 1  and ActiveSessionID = '"+(ActiveSessionID ?? "").Replace("'", "''")+"'";
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            MultiChoiceQues[] arr = new MultiChoiceQues[tbl.Rows.Count];
            for (int i = 0; i <= arr.GetUpperBound(0); i++)
            {
                arr[i] = new MultiChoiceQues(tbl.Rows[i]);
            }
            return arr;
        }

        public int InsertMultiChoiceQues(MultiChoiceQues m)
        {
            // The table comes from the helper first so that FillDataTableForInsert writes into the
            // layout that Insert expects.
            DataTable tbl = this.ut.GetDataTableForInsert("MultiChoiceQues");
            m.FillDataTableForInsert(tbl);
            return this.ut.Insert(tbl, "ID");
        }

        public bool UpdateMultiChoiceQues(MultiChoiceQues m)
        {
            DataTable tbl = this.ut.GetDataTableForUpdate("MultiChoiceQues", "ID", m.ID);
            m.FillDataTableForUpdate(tbl);
            return this.ut.Update(tbl);
        }
    }
}
