/*
 * Reads and inserts Class rows through a DatabaseUtils field; both lookups return the first
 * matching row as a Class, or null when nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace BririDor.CMS
{
    public class ClassServices
    {
        private DatabaseUtils ut = new DatabaseUtils();

        public Class GetClass(int ID)
        {
            string sqlquery = "SELECT * FROM  Class  WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(sqlquery);
            if (dt.Rows.Count != 0)
            {
                return new Class(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public Class GetClass(string ClassName)
        {
            // A null name becomes an empty string, and each single quote is doubled before the
            // name is placed between quotes in the WHERE clause.
            string sqlquery = "SELECT * FROM  Class  WHERE ClassName = '" + (ClassName ?? "").Replace("'", "''") + "'";
            DataTable dt = ut.ExecuteQuery(sqlquery);
            if (dt.Rows.Count != 0)
            {
                return new Class(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public int InsertClass(Class b)
        {
            DataTable dt = ut.GetDataTableForInsert("Class");
            b.FillDataTableForInsert(dt);

            return ut.Insert(dt, "ID");
            
        }
    }
}
