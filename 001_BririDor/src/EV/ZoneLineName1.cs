using System;
using BririDor.CMS;
using System.Data;
namespace BririDor.EV
{
    /// <summary>
    /// The name a symbol gives one of its zone lines (a row of ZoneLineName), e.g. "baseline" for
    /// OriginalZoneLineName "Horizontal Line-3". DBNull becomes 0 or "".
    /// </summary>
    [Serializable()]
    public class ZoneLineName1 : DataClassProvider
    {
        public ZoneLineName1()
        { }

        public ZoneLineName1(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != System.DBNull.Value)
                _ID = (Int32)dr["ID"];
            else
                _ID = 0;

            if (dr["ZoneLineName"] != System.DBNull.Value)
                _ZoneLineName = (string)dr["ZoneLineName"];
            else
                _ZoneLineName = "";

            if (dr["OriginalZoneLineName"] != System.DBNull.Value)
                _OriginalZoneLineName = (string)dr["OriginalZoneLineName"];
            else
                _OriginalZoneLineName = "";

            if (dr["SymbolID"] != System.DBNull.Value)
                _SymbolID = (Int32)dr["SymbolID"];
            else
                _SymbolID = 0;
        }

        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["ZoneLineName"] = _ZoneLineName;
            dr["OriginalZoneLineName"] = _OriginalZoneLineName;
            dr["SymbolID"] = _SymbolID;
        }
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ZoneLineName;
        public string ZoneLineName
        {
            get { return _ZoneLineName; }
            set { _ZoneLineName = value; }
        }
        private string _OriginalZoneLineName;
        public string OriginalZoneLineName
        {
            get { return _OriginalZoneLineName; }
            set { _OriginalZoneLineName = value; }
        }
        private int _SymbolID;
        public int SymbolID
        {
            get { return _SymbolID; }
            set { _SymbolID = value; }
        }
    }
}
