/*
 * Queries and saves Practice rows for a user through the CMS DatabaseUtils helper. Some methods
 * return Practice entities. The DataTable variants keep only rows whose Image1 is longer than 10
 * characters and differ only in sort order: by SampleNo, by joined symbol name (A–Z or Z–A), or by
 * ID. The joined variants use an inner join to Symbol, so practices with no matching Symbol row
 * are left out. Writes use the same load/fill/save steps as the CMS services.
 */
using System;
using System.Data;

namespace BririDor.EV
{
	public class PracticeServices
	{
		BririDor.CMS.DatabaseUtils ut = new BririDor.CMS.DatabaseUtils();

        /// <summary>
        /// Doubles each single quote so a user name like O'Neil is written as O''Neil inside the
        /// literal; null becomes ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

		public Practice GetPractice(int ID)
		{

            string sql = "SELECT * FROM Practice " + " WHERE ID = " + ID;
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            if (dt.Rows.Count >0)
                return new Practice(dt.Rows[0]);    
            else
                return null;
        }
        /// <summary>
        /// Identifies one practice sample by symbol, user and sample number together, and returns
        /// null if no row has all three.
        /// </summary>
        public Practice GetPractice(int SymbolID, string UserName,int SampleNo)
        {

            string sql = "SELECT * FROM Practice " + " WHERE SymbolID = " + SymbolID + " AND SampleNo = " + SampleNo + " AND UserName = '" + EscapeSql(UserName) + "'";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            if (dt.Rows.Count > 0)
                return new Practice(dt.Rows[0]);
            else
                return null;
        }

        /// <summary>
        /// Rows are sorted by SampleNo ascending and only row 0 is used, so this returns the user's
        /// lowest-numbered sample, or null.
        /// </summary>
        public Practice GetPracticeTop1(string UserName)
        {

            string sql = "SELECT * FROM Practice " + " WHERE " + " UserName = '" + EscapeSql(UserName) + "'"  + " Order By SampleNo";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            if (dt.Rows.Count > 0)
                return new Practice(dt.Rows[0]);
            else
                return null;
        }

		public Practice[] GetAllPractice(int SymbolID, string UserName)
		{			
			string sql = "SELECT * FROM Practice " + " WHERE SymbolID = "+SymbolID+" AND UserName = '"+EscapeSql(UserName)+"' Order By SampleNo " ;
			System.Data.DataTable dt = ut.ExecuteQuery(sql);			
			Practice[] arrRecords = new Practice[dt.Rows.Count];

			for (int i=0; i<=arrRecords.GetUpperBound(0); i++)
				arrRecords[i] = new Practice(dt.Rows[i]);

			return arrRecords;
		}

        public System.Data.DataTable GetAllPracticeTbl(string UserName)
        {
            // The Len(Image1) > 10 condition drops rows whose Image1 holds 10 characters or fewer.
            string sql = "SELECT * FROM Practice " + " WHERE UserName = '" + EscapeSql(UserName) + "' AND Len(Image1) > 10 " + " Order By SampleNo ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        /// <summary>
        /// Orders by the joined Symbol's SymbolName, which is why the join is needed even though
        /// only p.* is returned.
        /// </summary>
        public System.Data.DataTable GetAllPracticeTblAz(string UserName)
        {
            string sql = "SELECT p.* FROM Practice p INNER JOIN Symbol s ON p.SymbolID = s.ID " +
                        " WHERE p.UserName = '" + EscapeSql(UserName) + "' " + 
                        " AND Len(Image1) > 10 " +
                        " Order By s.SymbolName " ;
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        public System.Data.DataTable GetAllPracticeTblZa(string UserName)
        {
            string sql = "SELECT p.* FROM Practice p INNER JOIN Symbol s ON p.SymbolID = s.ID " +
                        " WHERE p.UserName = '" + EscapeSql(UserName) + "' " +
                        " AND Len(Image1) > 10 " +
                        " Order By s.SymbolName desc ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        public System.Data.DataTable GetAllPracticeTblByIDdesc(string UserName)
        {
            string sql = "SELECT p.* FROM Practice p INNER JOIN Symbol s ON p.SymbolID = s.ID " +
                        " WHERE p.UserName = '" + EscapeSql(UserName) + "' " +
                        " AND Len(Image1) > 10 " +
                        " Order By p.ID desc ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        public System.Data.DataTable GetAllPracticeTblByIDAsc(string UserName)
        {
            string sql = "SELECT p.* FROM Practice p INNER JOIN Symbol s ON p.SymbolID = s.ID " +
                        " WHERE p.UserName = '" + EscapeSql(UserName) + "' " +
                        " AND Len(Image1) > 10 " +
                        " Order By p.ID asc ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
        /// <summary>
        /// where is placed directly after the UserName condition and before the Len test, so it
        /// must begin with a connective, for example " AND s.SymbolName = 'A'". It may refer to
        /// both p and s. An empty string adds nothing.
        /// </summary>
        public System.Data.DataTable GetAllPracticeTblFilter(string UserName,string where)
        {
            string sql = "SELECT p.* FROM Practice p INNER JOIN Symbol s ON p.SymbolID = s.ID " +
                        " WHERE p.UserName = '" + EscapeSql(UserName) + "' " + where + "" +
                        " AND Len(Image1) > 10 " +
                        " Order By SampleNo ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            return dt;
        }
		public Practice[] GetAllPractice(string UserName)
		{
            string sql = "SELECT * FROM Practice " + " WHERE UserName = '" + EscapeSql(UserName) + "' Order By SampleNo ";
			System.Data.DataTable dt = ut.ExecuteQuery(sql);			
			Practice[] arrRecords = new Practice[dt.Rows.Count];

			for (int i=0; i<=arrRecords.GetUpperBound(0); i++)
				arrRecords[i] = new Practice(dt.Rows[i]);

			return arrRecords;
		}
        /// <summary>
        /// ID is a string placed unquoted into the SQL, so it must be numeric text. The array holds
        /// at most the rows with that ID for the user.
        /// </summary>
        public Practice[] GetAllPractice(string UserName,string ID)
        {
            string sql = "SELECT * FROM Practice " + " WHERE UserName = '" + EscapeSql(UserName) + "' AND ID = " + ID + " Order By SampleNo ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            Practice[] arrRecords = new Practice[dt.Rows.Count];

            for (int i = 0; i <= arrRecords.GetUpperBound(0); i++)
                arrRecords[i] = new Practice(dt.Rows[i]);

            return arrRecords;
        }



		public int InsertPractice(Practice s)
		{
            DataTable dt = ut.GetDataTableForInsert("Practice");
            s.FillDataTableForInsert(dt);
            return (ut.Insert(dt, "ID"));
		}

		public bool UpdatePractice(Practice s)
		{
            // Loads the current row by s.ID before the entity fills in its values, so Update
            // writes to an existing record.
            DataTable dt = ut.GetDataTableForUpdate("Practice", "ID", s.ID);
            s.FillDataTableForUpdate(dt);
            return (ut.Update(dt));
		}

		public bool DeletePractice(int ID)
		{
            return (ut.Delete("Practice", "ID", ID));
		}


	}
}
