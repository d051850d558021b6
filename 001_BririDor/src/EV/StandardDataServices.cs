/*
 * Queries and changes StandardData sample rows, which belong to a standard and a symbol and carry
 * a SampleNo. Filters are built by concatenating integer arguments into SQL text. The IsEditable
 * column splits samples: the editable-only queries feed listing and counting, while the training
 * query and CheckSamples see every row. SetStandardDataOrder ties this to SymbolServices by
 * renumbering samples and copying the first one's pixel matrix into the symbol.
 */
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using BririDor.CMS;
namespace BririDor.EV
{
    public class StandardDataServices
    {
        /// <summary>
        /// One DatabaseUtils per service object, shared by every method here.
        /// </summary>
        DatabaseUtils ut = new DatabaseUtils();
        public StandardData GetStandardData(int ID)
        {
            string strQuery = "SELECT * FROM StandardData  WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return null;
            return new StandardData(dt.Rows[0]);
        }
        /// <summary>
        /// Returns only editable samples in ID order; with no rows the array is empty, since
        /// GetUpperBound(0) is then -1 and the loop never runs.
        /// </summary>
        public StandardData[] GetAllStandardData(int StandardID, int SymbolID)
        {
            string strQuery = "SELECT * FROM StandardData WHERE StandardID = " + StandardID + " AND SymbolID = " + SymbolID + " AND IsEditable = true  Order by ID ";
            DataTable dt = ut.ExecuteQuery(strQuery);
            StandardData[] sd = new StandardData[dt.Rows.Count];
            for (int i = 0; i <= sd.GetUpperBound(0); i++)
            {
                sd[i] = new StandardData(dt.Rows[i]);
            }
            return sd;
        }
        /// <summary>
        /// A StandardDataID of zero or less lists the editable samples of the standard and symbol;
        /// a positive one returns at most the single editable row with that ID, and StandardID and
        /// SymbolID are then not part of the filter. For example (3, 5, 0) lists symbol 5 of
        /// standard 3, while (3, 5, 12) looks only at row 12.
        /// </summary>
        public StandardData[] GetAllStandardData(int StandardID, int SymbolID, int StandardDataID)
        {
            string strQuery = "";
            if (StandardDataID <= 0)
                strQuery = "SELECT * FROM StandardData WHERE StandardID = " + StandardID + " AND SymbolID = " + SymbolID + " AND IsEditable = true  Order by ID ";
            else
                strQuery = "SELECT * FROM StandardData WHERE ID = " + StandardDataID + "  AND IsEditable = true  Order by ID ";
            DataTable dt = ut.ExecuteQuery(strQuery);
            StandardData[] sd = new StandardData[dt.Rows.Count];
            for (int i = 0; i <= sd.GetUpperBound(0); i++)
            {
                sd[i] = new StandardData(dt.Rows[i]);
            }
            return sd;
        }
        /// <summary>
        /// Same filter as GetAllStandardData(StandardID, SymbolID) but without the IsEditable
        /// condition, so editable and non-editable samples both come back.
        /// </summary>
        public StandardData[] GetAllStandardDataForTrain(int StandardID, int SymbolID)
        {
            string strQuery = "SELECT * FROM StandardData WHERE StandardID = " + StandardID + " AND SymbolID = " + SymbolID + "  Order by ID ";
            DataTable dt = ut.ExecuteQuery(strQuery);
            StandardData[] sd = new StandardData[dt.Rows.Count];
            for (int i = 0; i <= sd.GetUpperBound(0); i++)
            {
                sd[i] = new StandardData(dt.Rows[i]);
            }
            return sd;
        }

        public bool CheckSamples(int StandardID, int SymbolID)
        {
            string strQuery = "SELECT * FROM StandardData WHERE StandardID = " + StandardID + " AND SymbolID = " + SymbolID + " Order by ID ";
            DataTable dt = ut.ExecuteQuery(strQuery);

            return (dt.Rows.Count > 0);
        }

        /// <summary>
        /// If several rows share the sample number, only the first one returned by the query is
        /// used.
        /// </summary>
        public StandardData GetStandardData(int StandardID, int SampleNo, int SymbolID)
        {
            string strQuery = "SELECT * FROM StandardData  WHERE StandardID = " + StandardID + " AND SampleNo = " + SampleNo + " AND SymbolID = " + SymbolID;
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return null;
            return new StandardData(dt.Rows[0]);
        }

        public int GetStandardDataCount(int StandardID, int SymbolID)
        {
            string strQuery = "SELECT * FROM StandardData WHERE StandardID = " + StandardID + " AND SymbolID = " + SymbolID + " AND IsEditable= true ";
            DataTable dt = ut.ExecuteQuery(strQuery);

            return dt.Rows.Count;
        }
        public bool IsNonEditStandardDataExist(int StandardID, int SymbolID)
        {
            string strQuery = "SELECT * FROM StandardData WHERE StandardID = " + StandardID + " AND SymbolID = " + SymbolID + " AND IsEditable= false ";
            DataTable dt = ut.ExecuteQuery(strQuery);

            return (dt.Rows.Count > 0);
        }

        /// <summary>
        /// Counts every sample of the standard, editable or not, unlike the two-argument overload,
        /// which counts editable ones only.
        /// </summary>
        public int GetStandardDataCount(int StandardID)
        {
            string strQuery = "SELECT * FROM StandardData WHERE StandardID = " + StandardID;
            DataTable dt = ut.ExecuteQuery(strQuery);

            return dt.Rows.Count;
        }
        public bool DeleteStandardDataAll(int StandardID)
        {
            string strQuery = "DELETE  FROM StandardData WHERE StandardID = " + StandardID;
            return ut.ExecuteCommand(strQuery);
        }
        public int InsertStandardData(StandardData s)
        {
            DataTable dt = ut.GetDataTableForInsert("StandardData");
            s.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");

        }

        public bool UpdateStandardData(StandardData s)
        {
            DataTable dt = ut.GetDataTableForUpdate("StandardData", "ID", s.ID);
            s.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

        public bool DeleteStandardData(int StandardDataID)
        {
            return ut.Delete("StandardData", "ID", StandardDataID);
        }

        public bool DeleteStandardData(int StandardID, int SymbolID)
        {
            string strQuery = "DELETE FROM StandardData WHERE StandardID = " + StandardID + " AND SymbolID = " + SymbolID;
            return ut.ExecuteCommand(strQuery);
        }


        public bool DeleteStandardData1(int StandardID)
        {
            string strQuery = "DELETE FROM StandardData WHERE StandardID = " + StandardID;
            return ut.ExecuteCommand(strQuery);
        }

        /// <summary>
        /// Renumbers the editable samples 1, 2, 3 in ID order and saves each; the first sample's
        /// PixelMatrix is also stored as the symbol's PixelData. For rows with IDs 7, 9 and 12,
        /// SampleNo becomes 1, 2 and 3, and row 7's matrix goes to the symbol. Non-editable samples
        /// keep their numbers, and with no editable samples the symbol is not touched.
        /// </summary>
        public void SetStandardDataOrder(int StandardID, int SymbolID)
        {
            StandardData[] sds = GetAllStandardData(StandardID, SymbolID);
            int j = 1;
            foreach (StandardData sd in sds)
            {
                sd.SampleNo = j;
                UpdateStandardData(sd);

                if (j == 1)
                {
                    // GetSymbol returns null when no Symbol row has this ID, and the next line
                    // would then throw a NullReferenceException.
                    Symbol s = (new SymbolServices()).GetSymbol(SymbolID);
                    s.PixelData = sd.PixelMatrix;
                    new SymbolServices().UpdateSymbol(s);
                }

                j++;
            }

        }


    }
}
