/*
 * Reads and writes InstMessage rows through its own DatabaseUtils built with the default
 * connection settings, building SQL by concatenation and wrapping each returned DataRow in an
 * InstMessage. Inserts and updates follow DatabaseUtils' round trip: fetch an empty or keyed
 * table, let the InstMessage fill it, then pass it to Insert or Update.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BririDor.CMS
{
    public class InstMessageServices
    {
        /// <summary>
        /// Created with the service, so constructing an InstMessageServices reads the DatabaseType
        /// setting and throws if it is missing.
        /// </summary>
        DatabaseUtils ut = new DatabaseUtils();
        public InstMessage GetInstMessage(Int32 ID)
        {
            string sQuery = "SELECT * FROM  InstMessage " +
                            " WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(sQuery);
            // Returns null rather than throwing when no row has this ID.
            if (dt.Rows.Count != 0)
            {
                return new InstMessage(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public bool IsUnreadMessages()
        {
            // Compares IsRead with the literal No; true when at least one such row exists.
            string sQuery = "SELECT * FROM  InstMessage " +
                            " where IsRead = No";
            DataTable dt = ut.ExecuteQuery(sQuery);
            return dt.Rows.Count > 0;
        }
        public int InsertInstMessage(InstMessage m)
        {
            System.Data.DataTable dt = ut.GetDataTableForInsert("InstMessage");
            m.FillDataTableForInsert(dt);
            // Returns the new ID read back by Insert, or -1 when FillDataTableForInsert added no
            // row.
            return ut.Insert(dt, "ID");
        }

        public bool UpdateInstMessage(InstMessage m)
        {           
            // Loads the single row whose ID matches m.ID so FillDataTableForUpdate can overwrite
            // it in place.
            System.Data.DataTable dt =
                ut.GetDataTableForUpdate("InstMessage",
                "ID", m.ID);
            m.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }
        public InstMessage[] GetAllInstMessage()
        {
            string sQuery = "SELECT * FROM InstMessage "+
                             " order by  [ID]";
            DataTable dt =ut.ExecuteQuery(sQuery);
            InstMessage[] tab = new InstMessage[dt.Rows.Count];
            // GetUpperBound is Length - 1, so zero rows gives -1, the loop never runs and an empty
            // array is returned.
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new InstMessage(dt.Rows[i]);
            }
            return tab;
        }
        public InstMessage[] GetAllInstMessage(int Year,int Month,int Day,int Hour, string SessionId)
        {
            // Matches on the calendar day of MsgDate plus the session; a null SessionId is treated
            // as an empty string and quotes in it are doubled.
            string sQuery = "SELECT * FROM InstMessage "+
                " WHERE YEAR(MsgDate) = " + Year +
                " AND MONTH(MsgDate) = " + Month +
                " AND DAY(MsgDate) = " + Day +
                " AND  SessionId = '" + (SessionId ?? "").Replace("'", "''") + "'" +
                " order by  [ID] ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            InstMessage[] tab = new InstMessage[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new InstMessage(dt.Rows[i]);
            }
            return tab;
        }

    }
}
