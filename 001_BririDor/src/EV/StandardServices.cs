/*
 * Queries and maintains Standard rows, selecting them by ID, by course and order number, or by
 * course with different lesson-type filters, and wraps each row in a Standard. It holds one
 * DatabaseUtils and three other services, which DeleteStandard uses to remove a standard's
 * dependent data, symbol images and symbols before the standard row itself. GetNextOrderNo gives
 * the next order number within a course, and IsCheckSample asks StandardDataServices whether every
 * symbol of a standard passes CheckSamples.
 */
using System;
using System.Data;
using BririDor.CMS;
namespace BririDor.EV
{
    [Serializable]
    public class StandardServices
    {
        DatabaseUtils ut = new DatabaseUtils();
        /// <summary>
        /// sds, ss and sims are used only by DeleteStandard; IsCheckSample builds its own
        /// instances.
        /// </summary>
        StandardDataServices sds = new StandardDataServices();
        SymbolServices ss = new SymbolServices();
        SymbolImageServices sims = new SymbolImageServices();
        public Standard GetStandard(Int32 ID)
        {
            string sQuery = "SELECT * FROM Standard " +
                            " WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(sQuery);
            if (dt.Rows.Count != 0)
            {
                return new Standard(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public Standard GetStandard(Int32 CourseID, Int32 OrderNo)
        {
            // If several rows share the course and order number, only the first returned is used.
            string sQuery = "SELECT * FROM Standard " +
                            " WHERE [CourseID] = " + CourseID + " AND " +
                            " [OrderNo] = " + OrderNo;
            DataTable dt = ut.ExecuteQuery(sQuery);
            if (dt.Rows.Count != 0)
            {
                return new Standard(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        public Standard[] GetAllStandard(int CourseID)
        {
            // Leaves out rows whose LessonType equals 2 and sorts by OrderNo.
            string sQuery = "SELECT * FROM Standard WHERE CourseID = " + CourseID + " AND LessonType <>  2  order by OrderNo ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            Standard[] tab = new Standard[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new Standard(dt.Rows[i]);
            }
            return tab;
        }

        public Standard[] GetAllStandard1(int CourseID)
        {
            // The same query as GetAllTrainedStandard: every standard of the course, sorted by
            // OrderNo.
            string sQuery = "SELECT * FROM Standard WHERE CourseID = " + CourseID + " order by OrderNo ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            Standard[] tab = new Standard[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new Standard(dt.Rows[i]);
            }
            return tab;
        }
        public Standard[] GetAllStandard()
        {
            string sQuery = "SELECT * FROM Standard " +
                            " order by [OrderNo]";
            DataTable dt = ut.ExecuteQuery(sQuery);
            Standard[] tab = new Standard[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new Standard(dt.Rows[i]);
            }
            return tab;
        }
        public Standard[] GetAllTrainedStandard(Int32 CourseID)
        {
            string sQuery = "SELECT * FROM Standard where CourseID = " + CourseID + " " +
                             " order by OrderNo ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            Standard[] tab = new Standard[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new Standard(dt.Rows[i]);
            }
            return tab;
        }
        public Standard[] GetAllLessonTypeForFormEval(Int32 CourseID, Symbol.SymbolType Lessontype)
        {
            // The enum is cast to byte for the comparison, so rows whose Lessontype equals that
            // value are excluded.
            string sQuery = "SELECT * FROM Standard where CourseID = " + CourseID + " AND Lessontype <> " + (byte)Lessontype +
                             "  order by OrderNo ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            Standard[] tab = new Standard[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new Standard(dt.Rows[i]);
            }
            return tab;
        }


        public Standard[] GetAllMobilePractisedStandard(Int32 CourseID, string username)
        {
            // Keeps standards of the course whose ID appears as a StandardID in the
            // Practice-Symbol join for this user; a null username is treated as empty.
            string sQuery = "SELECT " +
                            "Standard.* " +
                            " FROM Standard " +
                            " where Standard.CourseID = " + CourseID + "  AND Standard.ID IN (SELECT StandardID " +
                            " FROM Practice INNER JOIN Symbol ON  Practice.SymbolID = Symbol.ID " +
                            " WHERE UserName = '" + (username ?? "").Replace("'", "''") + "' " +
                            ")" +
                            "  order by OrderNo ";
            DataTable dt = ut.ExecuteQuery(sQuery);
            // One extra slot holds a placeholder with ID -1 and an empty name, so the array is
            // never empty; two matching rows give three entries, and callers must skip index 0.
            Standard[] tab = new Standard[dt.Rows.Count + 1];
            Standard s = new Standard();
            s.StandardName = "";
            s.ID = -1;
            tab[0] = s;

            // Index i reads row i - 1 to allow for the placeholder at position 0.
            for (int i = 1; i < tab.Length; i++)
            {
                tab[i] = new Standard(dt.Rows[i - 1]);
            }
            return tab;
        }



        public bool IsStandardExits(Int32 SymbolID)
        {
            // True when any standard refers to this SymbolID.
            string sQuery = "SELECT * FROM Standard " +
                            "WHERE SymbolID = " + SymbolID;
            DataTable dt = ut.ExecuteQuery(sQuery);
            return dt.Rows.Count > 0;
        }
        public bool IsCheckSample(int StandardID)
        {
            
            // Starts true, so a standard with no symbols counts as checked; the loop keeps going
            // after a failure but the result stays false.
            bool BChecked = true;
            StandardDataServices SDServices = new StandardDataServices();
            SymbolServices SS = new SymbolServices();
            Symbol[] sl = SS.GetAllSymbol(StandardID);
            for(int i=0;i<sl.Length;i++)
            {
                if (!SDServices.CheckSamples(StandardID, sl[i].SymbolID))
                    BChecked = false;
            }           
            return BChecked;
        }
        public int GetNextOrderNo(Int32 CourseID)
        {
            string sQuery = "SELECT MAX(OrderNo) FROM Standard " +
                            "WHERE CourseID = " + CourseID;
            DataTable dt = ut.ExecuteQuery(sQuery);
            Int32 no = 0;
            // A course without standards makes MAX return NULL, its string form is empty, TryParse
            // fails and leaves 0, so the first number is 1; a maximum of 4 gives 5.
            Int32.TryParse(dt.Rows[0][0].ToString(), out no);
            return no + 1;
        }
        public bool DeleteStandardAll(int CourseID)
        {
            // Removes only the Standard rows of the course, not their symbols, images or data;
            // true if any row was deleted.
            string sQuery = "DELETE  FROM Standard " +
                            "WHERE CourseID = " + CourseID;
            return ut.ExecuteCommand(sQuery);
        }
        public Int32 InsertStandard(Standard s)
        {
            DataTable dt = ut.GetDataTableForInsert("Standard");
            s.FillDataTableForInsert(dt);
            // Returns the new ID, or -1 if FillDataTableForInsert added no row.
            return ut.Insert(dt, "ID");
        }

        public bool UpdateStandard(Standard s)
        {
            // Loads the row by s.ID so FillDataTableForUpdate overwrites it.
            DataTable dt = ut.GetDataTableForUpdate("Standard",
                "ID", s.ID);
            s.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }
        public bool DeleteStandard(Int32 StandardID)
        {
            // Order matters: the symbol list is read before DeleteSymbolAll removes the symbols,
            // so their images can still be found; the return value reflects only the final delete
            // of the standard row.
            sds.DeleteStandardDataAll(StandardID);
            Symbol[] sl = ss.GetAllSymbol(StandardID);
             for(Int32 i=0;i<=sl.GetUpperBound(0);i++)
            {
                sims.DeleteAll(sl[i].SymbolID);
            }
            ss.DeleteSymbolAll(StandardID);
            return ut.Delete("Standard", "ID", StandardID);
        }
    }
}
