/*
 * Looks up, lists, searches and saves Participant rows through DatabaseUtils. Single lookups by
 * ID, display name or handle return the first match or null. List methods return arrays built one
 * entity per row, so they are empty rather than null when nothing matches. Optional filtering uses
 * special values: an empty Key or sortKey adds no condition or ordering, and a GroupId of -1 means
 * all groups. Inserts and updates use the same fill-then-save sequence through ut.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
	public class ParticipantServices
	{
		DatabaseUtils ut = new DatabaseUtils();

        /// <summary>
        /// Doubles single quotes so the value stays one SQL literal; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

		public Participant GetParticipant(int ID)
		{

            string sql = "SELECT * FROM Participant " + " WHERE ID = " + ID;
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
		    if (dt.Rows.Count >0)
		         return new Participant(dt.Rows[0]);	
		    else
		        return null;
		}
        /// <summary>
        /// If several participants share a display name, only the first row returned is used.
        /// </summary>
        public Participant GetParticipant(string DisplayName)
        {

            string sql = "SELECT * FROM Participant " + " WHERE DisplayName = '" + EscapeSql(DisplayName) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            if (dt.Rows.Count > 0)
                return new Participant(dt.Rows[0]);
            else
                return null;
        }

		public Participant GetParticipantByHandle(string Handle)
		{
			string sql = "SELECT * FROM Participant "+ " WHERE Handle = '"+EscapeSql(Handle)+"'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
			if (dt.Rows.Count >0)
				return new Participant(dt.Rows[0]);	
			else
				return null;
		}

		/// <summary>
		/// Key is read before any check, so a null Key throws. An empty Key returns every
		/// participant. Otherwise a participant matches when the text appears anywhere in
		/// DisplayName or RealName, or in the name of its group. For example, "ann" matches
		/// "Joanne".
		/// </summary>
		public Participant[] Search(string Key)
		{
            string sql = "";
            if (Key.Length > 0)
                sql = "SELECT * FROM Participant " + " WHERE DisplayName LIKE '%" + EscapeSql(Key) + "%' OR RealName LIKE '%" + EscapeSql(Key) + "%' OR GroupId IN (SELECT [ID] FROM Group1 WHERE GroupName LIKE '%" + EscapeSql(Key) + "%' )";
            else
                sql = "SELECT * FROM Participant ";
			System.Data.DataTable dt = ut.ExecuteQuery(sql);			
			Participant[] arrRecords = new Participant[dt.Rows.Count];

			for (int i=0; i<=arrRecords.GetUpperBound(0); i++)
				arrRecords[i] = new Participant(dt.Rows[i]);

			return arrRecords;
		}

        /// <summary>
        /// Exists when at least one Participant row has this exact Handle.
        /// </summary>
        public bool IsParticipantExits(string Handle)
        {
            string sql = "SELECT * FROM Participant " + " WHERE Handle = '" + EscapeSql(Handle) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return (dt.Rows.Count > 0);
        }

        public Participant[] GetAllParticipant()
        {
            string sql = "SELECT * FROM Participant ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            Participant[] arrRecords = new Participant[dt.Rows.Count];

            for (int i = 0; i <= arrRecords.GetUpperBound(0); i++)
                arrRecords[i] = new Participant(dt.Rows[i]);

            return arrRecords;
        }
        /// <summary>
        /// sortKey is appended as written after ORDER BY, so it must be a column list such as
        /// "DisplayName desc". An empty sortKey leaves out ORDER BY, and row order is then up to
        /// the database.
        /// </summary>
        public Participant[] GetParticipantSort(string sortKey)
        {
            string sql = "SELECT * FROM Participant ";
            if (sortKey.Length > 0)
                sql = sql + " order by  " + sortKey;

            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            Participant[] arrRecords = new Participant[dt.Rows.Count];

            for (int i = 0; i <= arrRecords.GetUpperBound(0); i++)
                arrRecords[i] = new Participant(dt.Rows[i]);

            return arrRecords;
        }
		public Participant[] GetAllParticipantByGroup( int GroupId)
		{
             string sql = "";
             // -1 selects participants from every group; any other value filters on GroupId.
             if (GroupId != -1)
                 sql = "SELECT * FROM Participant " + "where GroupId = "+GroupId; 
             else  
             sql = "SELECT * FROM Participant ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
			Participant[] arrRecords = new Participant[dt.Rows.Count];

			for (int i=0; i<=arrRecords.GetUpperBound(0); i++)
				arrRecords[i] = new Participant(dt.Rows[i]);

			return arrRecords;
		}

        /// <summary>
        /// Same group rule as the overload above. Key is then added as an ORDER BY clause, and an
        /// empty Key means no ordering.
        /// </summary>
        public Participant[] GetAllParticipantByGroup(int GroupId, string Key)
        {
            string sql = "";
            if (GroupId != -1)
                sql = "SELECT * FROM Participant " + "where GroupId = " + GroupId;
            else
                sql = "SELECT * FROM Participant ";
            if (Key.Length > 0)
                sql = sql +" order by " + Key; 
                
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            Participant[] arrRecords = new Participant[dt.Rows.Count];

            for (int i = 0; i <= arrRecords.GetUpperBound(0); i++)
                arrRecords[i] = new Participant(dt.Rows[i]);

            return arrRecords;
        }

		/// <summary>
		/// The entity fills an insert-shaped table, and ut.Insert saves it with "ID" named as the
		/// key column.
		/// </summary>
		public int InsertParticipant(Participant b)
		{
            DataTable dt = ut.GetDataTableForInsert("Participant");
            b.FillDataTableForInsert(dt);
            return (ut.Insert(dt, "ID"));
		}

		public bool UpdateParticipant(Participant b)
		{
            DataTable dt = ut.GetDataTableForUpdate("Participant", "ID", b.ID);
            b.FillDataTableForUpdate(dt);
            return (ut.Update(dt));
		}

		public bool DeleteParticipant(int ID)
		{
            return (ut.Delete("Participant", "ID", ID));
		}


	}
}
