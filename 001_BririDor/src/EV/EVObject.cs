/*
 * SymbolImage copies an ID, a SymbolID and a byte array between its fields and a DataRow through
 * its SetFromDataRow and FillDataRow overrides. MultiQuesAnswerByParticipentServices builds SQL
 * text, runs it through one DatabaseUtils instance, and either wraps result rows in
 * MultiQuesAnswerByParticipent objects or returns the raw DataTable. String arguments pass through
 * Quote before they are concatenated into the SQL, while integer arguments are appended as they
 * are. Insert, update and delete skip hand-written SQL and go through the DatabaseUtils table
 * helpers.
 */
#region "SymbolImage"

namespace BririDor.EV
{
	/// <summary>
	/// Class: SymbolImage
	/// </summary>
	[System.SerializableAttribute()]
	public class SymbolImage : CMS.DataClassProvider
	{
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public int SymbolID
		{
			get { return _SymbolID; }
			set { _SymbolID = value; }
		}

		/// <summary>
		/// When the Data column is DBNull, SetFromDataRow leaves this field untouched, so it stays
		/// null on a newly built object.
		/// </summary>
		public System.Byte[] Data;

		private int _ID;
		private int _SymbolID;

		public SymbolImage()
		{
		}

		public SymbolImage(System.Data.DataRow dr)
		{
			SetFromDataRow(dr);
		}

		protected override void SetFromDataRow(System.Data.DataRow dr)
		{
			// A DBNull ID or SymbolID becomes 0, so a stored 0 and a missing value look the same
			// after loading.
			if (dr["ID"] != System.DBNull.Value)
			{
				// The cast unboxes, so the column must hold an Int32; any other numeric type
				// throws InvalidCastException.
				_ID = (int)dr["ID"]; 
			}
			else
			{
				_ID = 0;
			}

			if (dr["SymbolID"] != System.DBNull.Value)
			{
				_SymbolID = (int)dr["SymbolID"]; 
			}
			else
			{
				_SymbolID = 0;
			}

			if (dr["Data"] != System.DBNull.Value)
				Data = (System.Byte[])dr["Data"];

		}

		protected override void FillDataRow(System.Data.DataRow dr)
		{
			dr["ID"] = _ID; 
			dr["SymbolID"] = _SymbolID; 
			dr["Data"] = Data; 
		}

	} // SymbolImage
}
#endregion

#region "OldCMSClass"
namespace BririDor.CMS {
    public class MultiQuesAnswerByParticipentServices {

        private DatabaseUtils ut = new DatabaseUtils();

        /// <summary>
        /// Doubling single quotes turns a'b into a''b inside the SQL literal. A null result
        /// concatenates as an empty string, so a null argument compares the column against ''.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public MultiQuesAnswerByParticipent GetMultiQuesAnswerByParticipent(int ID)
        {
            // Only the first row is used. A missing ID returns null rather than throwing.
            string ss = "SELECT * FROM  MultiQuesAnswerByParticipent  WHERE ID = " + ID;
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            if (dt.Rows.Count != 0)
            {
                return new MultiQuesAnswerByParticipent(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// There is no ORDER BY, so if several rows match all four values, the row returned is
        /// whichever one the database lists first.
        /// </summary>
        public MultiQuesAnswerByParticipent GetMultiQuesAnswerByParticipent(int QuestionId, int AnswerId, string SessionId, string ParticipentId) {
            string ss = "SELECT * FROM  MultiQuesAnswerByParticipent  WHERE QuestionId = " + QuestionId + " AND AnswerId = " + AnswerId + " AND SessionId = '" + Quote(SessionId) + "' AND ParticipentId = '" + Quote(ParticipentId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            if (dt.Rows.Count != 0)
            {
                return new MultiQuesAnswerByParticipent(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the overload above, AnswerId is not filtered. A participant with several answers
        /// to one question still gets a single row back.
        /// </summary>
        public MultiQuesAnswerByParticipent GetMultiQuesAnswerByParticipent1(int QuestionId,  string SessionId, string ParticipentId) {
            string ss = "SELECT * FROM  MultiQuesAnswerByParticipent  WHERE QuestionId = " + QuestionId  + " AND  SessionId = '" + Quote(SessionId) + "' AND ParticipentId = '" + Quote(ParticipentId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            if (dt.Rows.Count != 0)
            {
                return new MultiQuesAnswerByParticipent(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public System.Data.DataTable GetMultiQuesAnswerByParticipentView(string SessionId, string ParticipentId)
        {
            // The inner joins go from each stored answer to its answer text and then to its
            // question text. Rows whose AnswerId has no matching MultiChoiceQuesAnswer are
            // dropped.
            string ss = "SELECT MultiQuesAnswerByParticipent.ID, MultiChoiceQues.Question, MultiChoiceQuesAnswer.Answer " +
                 "FROM (MultiChoiceQues INNER JOIN MultiChoiceQuesAnswer ON MultiChoiceQues.ID = MultiChoiceQuesAnswer.QuestionId) INNER JOIN MultiQuesAnswerByParticipent ON MultiChoiceQuesAnswer.ID = MultiQuesAnswerByParticipent.AnswerId " +
                " WHERE MultiQuesAnswerByParticipent.SessionId = '" + Quote(SessionId) + "' AND " +
                " MultiQuesAnswerByParticipent.ParticipentId = '" + Quote(ParticipentId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            return dt;
        }

        public System.Data.DataTable GetMultiQuesAnswerByQuesion(int QuestionId, string SessionId)
        {
            string ss = "SELECT  MultiQuesAnswerByParticipent.ID ,MultiQuesAnswerByParticipent.ParticipentId, MultiChoiceQuesAnswer.Answer " +
                "FROM (MultiChoiceQues INNER JOIN MultiChoiceQuesAnswer ON MultiChoiceQues.ID = MultiChoiceQuesAnswer.QuestionId) INNER JOIN MultiQuesAnswerByParticipent ON MultiChoiceQuesAnswer.ID = MultiQuesAnswerByParticipent.AnswerId" +
                " WHERE MultiChoiceQues.ID = " + QuestionId + " AND MultiQuesAnswerByParticipent.SessionId = '" + Quote(SessionId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            return dt;
        }

        public MultiQuesAnswerByParticipent[] GetAllMultiQuesAnswerByParticipent(string SessionId, string ParticipentId)
        {
            string ss = "SELECT * FROM MultiQuesAnswerByParticipent  where SessionId =  '" + Quote(SessionId) + "' AND  ParticipentId = '" + Quote(ParticipentId) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            MultiQuesAnswerByParticipent[] ms =
              new MultiQuesAnswerByParticipent[dt.Rows.Count];

            // GetUpperBound(0) is Count - 1, so each row fills one slot. With no rows the array is
            // empty and the loop never runs.
            for (int i = 0; i <= ms.GetUpperBound(0); i++)
            {
                ms[i] = new MultiQuesAnswerByParticipent(dt.Rows[i]);
            }

            return ms;
        }

        public System.Data.DataTable GetSessionList()
        {
            // This lists sessions that have answers here but never appear in FeedbackAnswer. The
            // newest-first order depends on how SessionId values sort.
            string ss = "SELECT distinct  SessionId   FROM MultiQuesAnswerByParticipent where SessionId not in (SELECT SessionId   FROM FeedbackAnswer )  order by SessionId desc ";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            return dt;

        }

        public System.Data.DataTable GetParticipentList()
        {
            // A participant who appears in FeedbackAnswer under any session is left out.
            string ss = "SELECT distinct  ParticipentID FROM MultiQuesAnswerByParticipent where ParticipentID not in  (SELECT   ParticipentID   FROM FeedbackAnswer ) order by ParticipentID ";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            return dt;

        }

        public System.Data.DataTable GetParticipentList(string SessionID)
        {
            // The FeedbackAnswer exclusion still covers all sessions. Only the outer list is
            // limited to SessionID.
            string ss = "SELECT distinct  ParticipentID FROM MultiQuesAnswerByParticipent where ParticipentID not in  (SELECT   ParticipentID   FROM FeedbackAnswer )  and SessionID = '" + Quote(SessionID) + "' order by ParticipentID ";
            System.Data.DataTable dt = ut.ExecuteQuery(ss);
            return dt;

        }

        public int InsertMultiQuesAnswerByParticipent(MultiQuesAnswerByParticipent m)
        {
            // The steps must run in this order: get an empty table shaped for the table, let the
            // object fill it, then insert it with "ID" as the key column and return Insert's
            // integer.
            System.Data.DataTable dt = ut.GetDataTableForInsert("MultiQuesAnswerByParticipent");
            m.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");
        }

        public bool UpdateMultiQuesAnswerByParticipent(MultiQuesAnswerByParticipent m)
        {
            // m.ID picks the row to load for update, so it must already be set to an existing
            // row's ID before FillDataTableForUpdate writes the new values.
            System.Data.DataTable dt = ut.GetDataTableForUpdate("MultiQuesAnswerByParticipent", "ID", m.ID);
            m.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

        public bool DeleteMultiQuesAnswerByParticipent(int ID)
        {
            // The row is removed by its ID column through the DatabaseUtils helper, and the
            // helper's boolean is passed back.
            return ut.Delete("MultiQuesAnswerByParticipent", "ID", ID);
        }
    }
}
#endregion
