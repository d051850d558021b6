/*
 * Reads and writes the Group1 table through DatabaseUtils, returning Group entities.
 * GetAllGroupBind adds a leading placeholder entry with ID -1 ahead of the real rows. That -1
 * matches the "all groups" value that ParticipantServices.GetAllParticipantByGroup checks for.
 */
using System.Data;

namespace BririDor.CMS
{
	public class GroupServices
	{
		DatabaseUtils ut = new DatabaseUtils();
		public Group GetGroup(int ID)
		{

            string sql = "SELECT * FROM Group1 " + " WHERE ID = " + ID;
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
		    // Returns the first matching group, or null when the ID has no row.
		    if (dt.Rows.Count >0)
		         return new Group(dt.Rows[0]);	
		    else
		        return null;
		}

		public Group[] GetAllGroup()
		{
			string sql = "SELECT * FROM Group1 " ;
            System.Data.DataTable dt = ut.ExecuteQuery(sql);			
			Group[] arrRecords = new Group[dt.Rows.Count];

			// An empty table gives an upper bound of -1, so the result is an empty array.
			for (int i=0; i<=arrRecords.GetUpperBound(0); i++)
				arrRecords[i] = new Group(dt.Rows[i]);

			return arrRecords;
		}
        /// <summary>
        /// The array is one longer than the row count, and slot 0 holds a Group with ID -1 and an
        /// empty name. Row i-1 goes into slot i. With 3 rows the result has 4 entries: the
        /// placeholder, then rows 0 to 2.
        /// </summary>
        public Group[] GetAllGroupBind()
        {
            string sql = "SELECT * FROM Group1 ";
            System.Data.DataTable dt = ut.ExecuteQuery(sql);
            Group[] arrRecords = new Group[dt.Rows.Count+1];
            Group pg = new Group();
            pg.GroupName = "";
            pg.ID = -1;
            arrRecords[0] = pg;
            for (int i = 1; i <= arrRecords.GetUpperBound(0); i++)
                arrRecords[i] = new Group(dt.Rows[i-1]);
            return arrRecords;
        }

		public int InsertGroup(Group b)
		{
            DataTable dt = ut.GetDataTableForInsert("Group1");
            b.FillDataTableForInsert(dt);
            return (ut.Insert(dt, "ID"));
		}

		public bool UpdateGroup(Group b)
		{
            // Load the existing row by ID, let the entity overwrite its columns, then write it
            // back with ut.Update.
            DataTable dt = ut.GetDataTableForUpdate("Group1", "ID", b.ID);
            b.FillDataTableForUpdate(dt);
            return (ut.Update(dt));
		}

		public bool DeleteGroup(int ID)
		{
            return (ut.Delete("Group1", "ID", ID));
		}


	}
}
