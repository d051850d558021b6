/*
 * Maps one eBook database row to typed properties and back through DataClassProvider's
 * SetFromDataRow and FillDataRow overrides. Reading turns DBNull into 0 or an empty string for the
 * scalar fields, and writing copies every field back, so a row read and saved again holds empty
 * strings where it held nulls.
 */
using System;

using System.Data;
using System.IO;
namespace BririDor.CMS
{
    public class eBook : DataClassProvider
    {
        private Int32 _ID;
        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _eBookName;
        public string eBookName
        {
            get { return _eBookName; }
            set { _eBookName = value; }
        }
        private string _Remarks;
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        private string _File;
        public string File
        {
            get { return _File; }
            set { _File = value; }
        }
        private string _Tag;
        /// <summary>
        /// Tag1 is backed by _Tag and maps to the Tag column.
        /// </summary>
        public string Tag1
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        /// <summary>
        /// Raw bytes of the Data column; left unchanged, and so null on a new object, when that
        /// column is DBNull.
        /// </summary>
        public byte[] Data;

        public eBook()
        {

        }
        public eBook(DataRow dr)
        {
            // The row must contain all six columns read below, or the DataRow indexer throws
            // ArgumentException.
            SetFromDataRow(dr);
        }
        protected override void SetFromDataRow(DataRow dr)
        {
            // Direct casts require ID to be stored as Int32 and the text columns as string; any
            // other stored type throws InvalidCastException.
            if (dr["ID"] != System.DBNull.Value)
                _ID = (Int32)dr["ID"];
            else
                _ID = 0;
            if (dr["eBookName"] != System.DBNull.Value)
                _eBookName = (string)dr["eBookName"];
            else
                _eBookName = string.Empty;

            if (dr["Remarks"] != System.DBNull.Value)
                _Remarks = (string)dr["Remarks"];
            else
                _Remarks = string.Empty;
            if (dr["File"] != System.DBNull.Value)
                _File = (string)dr["File"];
            else
                _File = string.Empty;

            if (dr["Tag"] != System.DBNull.Value)
                _Tag = (string)dr["Tag"];
            else
                _Tag = string.Empty;
            // No else branch, so a DBNull Data keeps the field's earlier value instead of clearing
            // it.
            if (dr["Data"] != System.DBNull.Value)
                Data = (byte[])dr["Data"];

        }
        protected override void FillDataRow(DataRow dr)
        {
            // Writes all six columns, ID included, from the current field values.
            dr["ID"] = _ID;
            dr["eBookName"] = _eBookName;
            dr["Remarks"] = _Remarks;
            dr["File"] = _File;
            dr["Tag"] = _Tag;
            dr["Data"] = Data;
            
        }
    }
   
}
