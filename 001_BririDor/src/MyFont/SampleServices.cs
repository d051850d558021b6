/*
 * Reads and writes rows of the Sample table through one DatabaseUtils instance, wrapping each
 * result row in a Sample object. Lookups build SQL from the given ID, font ID, letter and sample
 * number, then run it. Single-row lookups return the first matching row or null. Inserts and
 * updates have the Sample fill a table that the utility object prepared before that table is sent
 * back.
 */
using System;
using System.Data;

namespace MyFont
{
    public class SampleServices
    {
        /// <summary>
        /// Shared by every method of this class.
        /// </summary>
        BririDor.CMS.DatabaseUtils ut = new BririDor.CMS.DatabaseUtils();
        public Sample GetSample(Int32 ID)
        {
            string strSql = "SELECT * FROM Sample  WHERE ID = " + ID;
            DataTable tbl = ut.ExecuteQuery(strSql);
            // If several rows match, only the first is used.
            if (tbl.Rows.Count != 0)
                return new Sample(tbl.Rows[0]);
            return null;
        }

        public Sample GetSample(Int32 MyFontID,MyFont.LetterDef Letter,int SampleNo)
        {
            // Letter is compared by its underlying integer value, not by name.
            string strSql = "SELECT * FROM Sample  WHERE MyFontID = " + MyFontID + " AND Letter = " + ((int)Letter) + " AND SampleNo =" +SampleNo;
            DataTable tbl = ut.ExecuteQuery(strSql);
            if (tbl.Rows.Count != 0)
                return new Sample(tbl.Rows[0]);
            return null;
        }

        public Sample[] GetAllSample(Int32 MyFontID)
        {
            string strSql = "SELECT * FROM Sample WHERE MyFontID = " + MyFontID;
            DataTable tbl = ut.ExecuteQuery(strSql);
            Sample[] arr = new Sample[tbl.Rows.Count];
            // GetUpperBound(0) is Count minus 1, so with zero rows it is -1, the loop never runs,
            // and an empty array is returned.
            for (int i = 0; i <= arr.GetUpperBound(0); i++)
            {
                arr[i] = new Sample(tbl.Rows[i]);
            }
            return arr;
        }
        public DataTable GetAllSampleTbl(Int32 MyFontID)
        {
            // Returns one row per distinct letter for the font, not Sample objects.
            string strSql = "SELECT distinct Letter FROM Sample WHERE MyFontID = " + MyFontID;
            DataTable tbl = ut.ExecuteQuery(strSql);
            return tbl;
        }

        public Sample[] GetAllSample(Int32 MyFontID, MyFont.LetterDef Letter)
        {
            // Results come back ordered by SampleNo.
            string strSql = "SELECT * FROM Sample WHERE MyFontID = " + MyFontID + " AND Letter = " + ((int)Letter) +" order by SampleNo";
            DataTable tbl = ut.ExecuteQuery(strSql);
            Sample[] arr = new Sample[tbl.Rows.Count];
            for (int i = 0; i <= arr.GetUpperBound(0); i++)
            {
                arr[i] = new Sample(tbl.Rows[i]);
            }
            return arr;
        }


        public Int32 InsertSample(Sample sa)
        {
            DataTable empTbl = ut.GetDataTableForInsert("Sample");
            sa.FillDataTableForInsert(empTbl);
            return ut.Insert(empTbl, "ID");
        }

        public Boolean UpdateSample(Sample s)
        {
            DataTable empTbl = ut.GetDataTableForUpdate("Sample", "ID", s.ID);
            s.FillDataTableForUpdate(empTbl);
            return ut.Update(empTbl);
        }


        public Boolean DeleteSample(Int32 ID)
        {
            return ut.Delete("Sample", "ID", ID);
        }

        public void DeleteSample(Int32 MyFontID,MyFont.LetterDef Letter, int SampleNo)
        {  
            // If no row matches, nothing is deleted and nothing reports it, unlike
            // DeleteSample(ID), which returns the Boolean from Delete.
            Sample sa = GetSample(MyFontID, Letter, SampleNo);
            if (sa != null)
            { 
            ut.Delete("Sample","ID",sa.ID);
            }
        }

    }
}
