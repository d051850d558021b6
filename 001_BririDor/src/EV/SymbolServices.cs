/*
 * Loads, searches, saves and deletes Symbol rows, and removes a symbol's dependent images and
 * samples before the symbol itself. Numeric filters are concatenated into the SQL text, while
 * every string filter goes through SqlText first. Several list methods put a placeholder Symbol
 * with SymbolID -1 at index 0, shifting real rows up by one. Each instance builds its own
 * SymbolImageServices and StandardDataServices; StandardDataServices creates SymbolServices only
 * inside SetStandardDataOrder, so the two constructors do not call each other.
 */
using System;

using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using BririDor.CMS;
namespace BririDor.EV
{
    [Serializable]
    public class SymbolServices
    {
        DatabaseUtils ut = new DatabaseUtils();
        SymbolImageServices sims = new SymbolImageServices();
        StandardDataServices sds = new StandardDataServices();

        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value stays inside
        /// a quoted SQL literal; O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        public Symbol GetSymbol(int ID)
        {
            string strQuery = "SELECT * FROM Symbol  WHERE ID = " + ID;
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return null;
            return new Symbol(dt.Rows[0]);
        }

        public Symbol GetSymbol(string SymbolName)
        {
            // StrComp with compare mode 0 performs a binary comparison, so the name must match
            // with the same letter case, and the first matching row wins.
            string strQuery = "SELECT * FROM Symbol  WHERE StrComp(SymbolName , '" + SqlText(SymbolName) + "',0) = 0";
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return null;
            return new Symbol(dt.Rows[0]);
        }

        public Symbol[] GetAllSymbol(int StandardID)
        {
            string strQuery = "SELECT * FROM Symbol WHERE StandardID = " + StandardID + " order by Id ";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count];
            for (int i = 0; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }

        /// <summary>
        /// Index 0 is always a placeholder with SymbolID -1 and an empty name, so the array has one
        /// more element than there are practiced symbols; with none, its length is 1. Query row i-1
        /// lands at index i.
        /// </summary>
        public Symbol[] GetAllSymbolPracticed(string userName)
        {
            string strQuery = "SELECT Symbol.* FROM Symbol  WHERE Symbol.ID  IN (SELECT  Practice.SymbolID  FROM Practice    WHERE UserName  = '" + SqlText(userName) + "' )";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count + 1];
            Symbol sym1 = new Symbol();
            sym1.SymbolID = -1;
            sym1.SymbolName = "";
            sym[0] = sym1;
            for (int i = 1; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i - 1]);
            }
            return sym;
        }

        /// <summary>
        /// The query has no IsPositionTrained condition, so every symbol of the standard is
        /// returned in ID order.
        /// </summary>
        public Symbol[] GetAllTrainedSymbol(int StandardID)
        {
            string strQuery = "SELECT * FROM Symbol WHERE StandardID = " + StandardID + "  order by id";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count];
            for (int i = 0; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }
        /// <summary>
        /// Only position-trained symbols whose MainType equals the enum's integer value are
        /// returned.
        /// </summary>
        public Symbol[] GetAllTrainedSymbol(int StandardID, Symbol.SymbolType type)
        {
            string strQuery = "SELECT * FROM Symbol WHERE StandardID = " + StandardID + " AND IsPositionTrained = true AND MainType = " + (int)type + " order by id";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count];
            for (int i = 0; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }

        /// <summary>
        /// Treats a MainType of 0 or NULL as the font type; only position-trained symbols are
        /// returned.
        /// </summary>
        public Symbol[] GetAllTrainedSymbolForFont(int StandardID)
        {
            string strQuery = "SELECT * FROM Symbol WHERE StandardID = " + StandardID + " AND IsPositionTrained = true AND (MainType = " +
                0 + " OR MainType IS NULL) order by id";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count];
            for (int i = 0; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }

        /// <summary>
        /// Selects MainType 1 without checking IsPositionTrained.
        /// </summary>
        public Symbol[] GetAllTrainedSymbolForNumber(int StandardID)
        {
            string strQuery = "SELECT * FROM Symbol WHERE StandardID = " + StandardID + "  AND (MainType = " +
                1 + ") order by id";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count];
            for (int i = 0; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }
        /// <summary>
        /// Spans all standards.
        /// </summary>
        public Symbol[] GetAllTrainedSymbol()
        {
            string strQuery = "SELECT * FROM Symbol where IsPositionTrained = true";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count];
            for (int i = 0; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }

        /// <summary>
        /// With no trained symbols the result is an empty array with no placeholder; otherwise
        /// index 0 is a Key Notes entry with SymbolID -1, and query row i goes to index i+1. For 3
        /// rows the array has length 4 and the loop runs for i = 0 to 2; for 0 rows the bound is -2
        /// and the loop is skipped.
        /// </summary>
        public Symbol[] GetAllTrainedSymbol1(int StandardID)
        {
            string strQuery = "SELECT * FROM Symbol WHERE StandardID = " + StandardID + " AND IsPositionTrained = true order by id";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[0];
            if (dt.Rows.Count > 0)
            {
                sym = new Symbol[dt.Rows.Count + 1];
            }
            if (dt.Rows.Count > 0)
            {
                Symbol sym1 = new Symbol();
                sym1.SymbolID = -1;
                sym1.SymbolName = "Key Notes";
                sym[0] = sym1;
            }
            for (int i = 0; i <= sym.GetUpperBound(0) - 1; i++)
            {
                sym[i + 1] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }

        /// <summary>
        /// Same shape as GetAllTrainedSymbol1 but includes untrained symbols.
        /// </summary>
        public Symbol[] GetAllSymbol1(int StandardID)
        {
            string strQuery = "SELECT * FROM Symbol WHERE StandardID = " + StandardID + "  order by id";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[0];
            if (dt.Rows.Count > 0)
            {
                sym = new Symbol[dt.Rows.Count + 1];
            }
            if (dt.Rows.Count > 0)
            {
                Symbol sym1 = new Symbol();
                sym1.SymbolID = -1;
                sym1.SymbolName = "Key Notes";
                sym[0] = sym1;
            }
            for (int i = 0; i <= sym.GetUpperBound(0) - 1; i++)
            {
                sym[i + 1] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }

        public bool IsSymbolExists(string name)
        {
            // Matches the name with the ordinary = comparison rather than the StrComp used by
            // GetSymbol(string).
            string strQuery = "SELECT * FROM Symbol  WHERE SymbolName ='" + SqlText(name) + "'";
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return false;
            else
                return true;
        }
        public bool IsSymbolExists(string name, int ID)
        {
            // Excludes the row with the given ID, so a symbol that already holds the name does not
            // count against itself.
            string strQuery = "SELECT * FROM Symbol  WHERE SymbolName ='" + SqlText(name) + "' AND ID <> " + ID;
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return false;
            else
                return true;
        }

        public bool IsSymbolExists(int CourseID)
        {
            string strQuery = "SELECT * FROM Symbol  WHERE CourseID =" + CourseID;
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Checks StandardData across all standards for this symbol.
        /// </summary>
        public bool IsSamplesExists(int SymbolID)
        {
            string strQuery = "SELECT * FROM StandardData  WHERE SymbolID =" + SymbolID;
            DataTable dt = ut.ExecuteQuery(strQuery);
            if (dt.Rows.Count == 0)
                return false;
            else
                return true;
        }
        public Symbol[] GetAllSymbol(int SpecialistID, int CourseID)
        {
            string strQuery = "SELECT * FROM Symbol WHERE SpecialistID = " + SpecialistID + " AND CourseID = " + CourseID + " Order by Id ";
            DataTable dt = ut.ExecuteQuery(strQuery);
            Symbol[] sym = new Symbol[dt.Rows.Count];
            for (int i = 0; i <= sym.GetUpperBound(0); i++)
            {
                sym[i] = new Symbol(dt.Rows[i]);
            }
            return sym;
        }
        public int InsertSymbol(Symbol s)
        {
            DataTable dt = ut.GetDataTableForInsert("Symbol");
            s.FillDataTableForInsert(dt);
            return ut.Insert(dt, "ID");

        }

        public bool UpdateSymbol(Symbol s)
        {
            // The update is keyed on the object's SymbolID, which is matched against the table's
            // ID column.
            DataTable dt = ut.GetDataTableForUpdate("Symbol", "ID", s.SymbolID);
            s.FillDataTableForUpdate(dt);
            return ut.Update(dt);
        }

        /// <summary>
        /// Deletes the symbol's images first, then the Symbol row; StandardData rows are left as
        /// they are, and only the final delete's result is returned.
        /// </summary>
        public bool DeleteSymbol(int SymbolID)
        {
            sims.DeleteAll(SymbolID);
            return ut.Delete("Symbol", "ID", SymbolID);
        }
        /// <summary>
        /// Also removes the samples of this standard and symbol between the image and symbol
        /// deletes; the results of the first two calls are discarded.
        /// </summary>
        public bool DeleteSymbol(int SymbolID, int StandardID)
        {
            sims.DeleteAll(SymbolID);
            sds.DeleteStandardData(StandardID, SymbolID);
            return ut.Delete("Symbol", "ID", SymbolID);
        }
        /// <summary>
        /// Removes only the Symbol rows of the standard; their images and StandardData rows are not
        /// deleted here.
        /// </summary>
        public bool DeleteSymbolAll(int StandardID)
        {
            string strQuery = "DELETE  FROM Symbol WHERE StandardID = " + StandardID;
            return ut.ExecuteCommand(strQuery);
        }



    }
}
