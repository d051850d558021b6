using System;
using BririDor.CMS;
using System.Data;
namespace BririDor.EV
{
    /// <summary>
    /// Reads the ZoneLine table: the horizontal and vertical guide lines that split a symbol's
    /// writing area into zones.
    /// </summary>
    public class ZoneLineServices
    {
        DatabaseUtils ut = new DatabaseUtils();

        /// <summary>
        /// The symbol's lines in one direction, in insert order; an empty array when there are none.
        /// </summary>
        public ZoneLine[] GetAllZoneLine(Int32 SymbolID, ZoneLine.LineDirection Direction)
        {
            DataTable dt = ut.ExecuteQuery("SELECT * FROM ZoneLine WHERE SymbolID = ? AND Direction = ? order by Id ", SymbolID, (int)Direction);
            ZoneLine[] tab = new ZoneLine[dt.Rows.Count];
            for (int i = 0; i <= tab.GetUpperBound(0); i++)
            {
                tab[i] = new ZoneLine(dt.Rows[i]);
            }
            return tab;
        }

        /// <summary>True when zone lines are stored for the symbol.</summary>
        public bool CheckZoneLine(Int32 SymbolID)
        {
            return ut.ExecuteQuery("SELECT ID FROM ZoneLine WHERE SymbolID = ?", SymbolID).Rows.Count > 0;
        }

        /// <summary>
        /// The highest symbol ID with zone lines of the given image type; 0 when there is none.
        /// </summary>
        public int GetMaxSymbolID(ZoneLine.ImageType1 ImageType)
        {
            DataTable dt = ut.ExecuteQuery("SELECT MAX(SymbolID) FROM ZoneLine WHERE ImageType = ?", (int)ImageType);
            int ret = 0;
            int.TryParse(dt.Rows[0][0].ToString(), out ret);
            return ret;
        }
    }
}
