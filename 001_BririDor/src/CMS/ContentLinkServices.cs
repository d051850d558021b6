/*
 * Reads, inserts and deletes ContentLink table rows through one DatabaseUtils instance, building
 * each ContentLink from a DataRow. Lookups append integer arguments into SQL text, then copy
 * result rows into an array in row order.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace BririDor.CMS
{
    class ContentLinkServices
    {
        DatabaseUtils ut = new DatabaseUtils();

        public ContentLink GetContentLink(int ID)
        {
            String se = "SELECT * FROM  ContentLink  WHERE ID = " + ID;
            DataTable da = ut.ExecuteQuery(se);
            // With no matching row the method returns null rather than throwing, so callers must
            // check for it.
            if (da.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return new ContentLink(da.Rows[0]);
            }
        }

        public int InsertContentLink(ContentLink b)
        {
            DataTable dt = ut.GetDataTableForInsert("ContentLink");

            b.FillDataTableForInsert(dt);

            return ut.Insert(dt, "ID");
        }

        public Boolean DeleteContentLink(int ContentLinkID)
        {
            return ut.Delete("ContentLink", "ID", ContentLinkID);
        }

        public ContentLink[] GetAllContentLink(int ContentID)
        {
            // Sorting by ID keeps the array in ID order; the paged overload below has no ORDER BY.
            String se = "SELECT * FROM  ContentLink  WHERE ContentID = " + ContentID + " ORDER BY [ID] ";
            DataTable da = ut.ExecuteQuery(se);
            ContentLink[] cc = new ContentLink[da.Rows.Count];
            // GetUpperBound(0) is Count - 1, so zero rows gives -1, the loop is skipped and an
            // empty array is returned.
            for (int i = 0; i <= cc.GetUpperBound(0); i++)
                cc[i] = new ContentLink(da.Rows[i]);
            return cc;
        }

        public ContentLink[] GetAllContentLink(int ContentID, int PageNo)
        {
            String se = "SELECT * FROM  ContentLink  WHERE ContentID = " + ContentID + " AND  PageNo  = " + PageNo;
            DataTable da = ut.ExecuteQuery(se);
            ContentLink[] cc = new ContentLink[da.Rows.Count];
            for (int i = 0; i <= cc.GetUpperBound(0); i++)
                cc[i] = new ContentLink(da.Rows[i]);
            return cc;
        }


    }
}
