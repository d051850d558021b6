/*
 * Maps one ZoneName table row to four properties and back through DataClassProvider's
 * SetFromDataRow and FillDataRow overrides, turning DBNull into 0 or an empty string on read.
 * ZoneNameServices wraps every row it returns in this class and fills its insert and update tables
 * from it.
 */
using System;
using BririDor.CMS;
using System.Data;
namespace BririDor.EV
{
    [Serializable()]
    public class ZoneName1 : DataClassProvider
    {
        public ZoneName1()
        { }
        public ZoneName1(DataRow dr)
        {
            // The row must have ID, ZoneName, OriginalZoneName and SymbolID columns, or the
            // indexer throws ArgumentException.
            SetFromDataRow(dr);
        }
        protected override void SetFromDataRow(DataRow dr)
        {
            // ID and SymbolID are cast directly, so they must be stored as Int32 or
            // InvalidCastException is thrown.
            if (dr["ID"] != System.DBNull.Value)
                _ID = (Int32)dr["ID"];
            else
                _ID = 0;

            if (dr["ZoneName"] != System.DBNull.Value)
                _ZoneName = (string)dr["ZoneName"];
            else
                _ZoneName = "";

            if (dr["OriginalZoneName"] != System.DBNull.Value)
                _OriginalZoneName = (string)dr["OriginalZoneName"];
            else
                _OriginalZoneName = "";

            if (dr["SymbolID"] != System.DBNull.Value)
                _SymbolID = (Int32)dr["SymbolID"];
            else
                _SymbolID = 0;

        }
        protected override void FillDataRow(DataRow dr)
        {
            // Writes all four columns, ID included; after a DBNull read the text columns go back
            // as empty strings, not nulls.
            dr["ID"] = _ID;
            dr["ZoneName"] = _ZoneName;
            dr["OriginalZoneName"] = _OriginalZoneName;
            dr["SymbolID"] = _SymbolID;
        }
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ZoneName;
        public string ZoneName
        {
            get { return _ZoneName; }
            set { _ZoneName = value; }
        }
        private string _OriginalZoneName;
        public string OriginalZoneName
        {
            get { return _OriginalZoneName; }
            set { _OriginalZoneName = value; }
        }
        private int _SymbolID;
        public int SymbolID
        {
            get { return _SymbolID; }
            set { _SymbolID = value; }
        }
    }
}
