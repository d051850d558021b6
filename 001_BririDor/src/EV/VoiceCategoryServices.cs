/*
 * Loads and saves VoiceCategory rows using the DatabaseUtils helper from the CMS namespace,
 * mapping each DataRow into a VoiceCategory. Inserts and updates follow the same fetch, fill and
 * write order.
 */
using System.Data;

namespace BririDor.EV
{
    public class VoiceCategoryServices
    {
        BririDor.CMS.DatabaseUtils ut = new BririDor.CMS.DatabaseUtils();
        public VoiceCategoryServices()
        {
        }

        public VoiceCategory GetVoiceCategory(int ID)
        {
            // Returns null when no row has this ID.
            string selectQuery = "SELECT * FROM VoiceCategory  WHERE ID = " + ID;
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            if (tbl.Rows.Count == 0) return null;
            else return new VoiceCategory(tbl.Rows[0]);
        }

        public VoiceCategory[] GetAllVoiceCategory()
        {
            // Only active rows are returned, sorted by Id. An empty result gives a zero-length
            // array because GetUpperBound(0) is -1.
            string selectQuery = "SELECT * FROM VoiceCategory  where IsActive = true Order by Id ";
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            VoiceCategory[] arr = new VoiceCategory[tbl.Rows.Count];
            for (int i = 0; i <= arr.GetUpperBound(0); i++)
            {
                arr[i] = new VoiceCategory(tbl.Rows[i]);
            }
            return arr;
        }


        public VoiceCategory[] GetAllVoiceCategoryBind()
        {
            // Same as GetAllVoiceCategory but leaves out the row with ID 1.
            string selectQuery = "SELECT * FROM VoiceCategory  where IsActive = true and ID <> 1 Order by Id ";
            DataTable tbl = this.ut.ExecuteQuery(selectQuery);
            VoiceCategory[] arr = new VoiceCategory[tbl.Rows.Count];
            for (int i = 0; i <= arr.GetUpperBound(0); i++)
            {
                arr[i] = new VoiceCategory(tbl.Rows[i]);
            }
            return arr;
        }


        public int InsertVoiceCategory(VoiceCategory s)
        {
            DataTable tbl = this.ut.GetDataTableForInsert("VoiceCategory");
            s.FillDataTableForInsert(tbl);
            return this.ut.Insert(tbl, "ID");
        }

        public bool UpdateVoiceCategory(VoiceCategory s)
        {
            // The update table is selected by the entity's own ID, so s.ID must be set before
            // FillDataTableForUpdate writes its values.
            DataTable tbl = this.ut.GetDataTableForUpdate("VoiceCategory", "ID", s.ID);
            s.FillDataTableForUpdate(tbl);
            return this.ut.Update(tbl);
        }
    }
}
