/*
 * Reads, updates, inserts and deletes ImageTransferParams rows through one DatabaseUtils instance
 * held per service object. The read returns the first row of the whole table as an
 * ImageTransferParams, or null when the table has no rows.
 */
using System.Data;


namespace BririDor.CMS
{
    public class ImageTransferParamsServices
    {
        #region Class Methods
        DatabaseUtils ut = new DatabaseUtils();
        public ImageTransferParams GetImageTransferParams(int ID)
        {
            string strQuery = "SELECT * FROM  ImageTransferParams ";
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return null;
            return new ImageTransferParams(dt.Rows[0]);
        }

        public bool UpdateImageTransferParams(ImageTransferParams b)
        {
            // Loads the row whose ID column equals b.ID, copies b's values into it, then writes
            // the table back; the bool is whatever ut.Update reports.
            DataTable dt = ut.GetDataTableForUpdate("ImageTransferParams", "ID", b.ID);
            b.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

        public int InsertImageTransferParams(ImageTransferParams b)
        {
            DataTable dt = ut.GetDataTableForInsert("ImageTransferParams");
            b.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");
        }

        public bool DeleteImageTransferParams(int ID)
        {
            return ut.Delete("ImageTransferParams", "ID", ID);
        }

        #endregion
    }

}
