/*
 * Carries one audio record (ID, owning symbol, file name, raw bytes, category and a default flag)
 * and maps it to and from a DataRow through the DataClassProvider overrides. The DataRow
 * constructor loads every field at once through SetFromDataRow. FillDataRow writes the same seven
 * columns back, so a load followed by a fill reproduces the row's non-null values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
namespace BririDor.EV
{
    [Serializable ]
    public class Audio:BririDor.CMS.DataClassProvider
    {
        private int _ID;
        private string _FileName;
        private int _SymbolID;
        private int _CategoryID;
        private string _Category;
        private string _FileNameNoEx;

        /// <summary>
        /// Left unchanged by SetFromDataRow when the Data column is DBNull, so a fresh object keeps
        /// null there.
        /// </summary>
        public byte[] Data;
        public bool IsDefault;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int SymbolID
        {
            get { return _SymbolID; }
            set { _SymbolID = value; }
        }
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        public string FileNameNoEx
        {
            get 
            {
                // Recomputed from _FileName on every read unless _FileName is empty, so a value
                // given to the setter survives only while the file name is empty; e.g. "bell.wav"
                // reads as "bell".
                if (_FileName != string.Empty)
                {
                    _FileNameNoEx = Path.GetFileNameWithoutExtension(_FileName);
                }
                return _FileNameNoEx; 
            }
            set { _FileNameNoEx = value; }
        }
       
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        public int CategoryID
        {
            get { return _CategoryID; }
            set { _CategoryID = value; }
        }

        public Audio()
        {}
        public Audio(DataRow dr)
        {
            this.SetFromDataRow(dr);
        }

        /// <summary>
        /// Needs all seven columns in the row's table, and each non-DBNull value must already be
        /// the exact type it is cast to, or the unboxing throws. DBNull becomes 0, an empty string
        /// or false.
        /// </summary>
        protected override void SetFromDataRow(System.Data.DataRow dr)
        {
            if (dr["ID"] != System.DBNull.Value)
            {
                _ID = (int)dr["ID"];
            }
            else
                _ID = 0;

            if (dr["SymbolID"] != System.DBNull.Value)
            {
                _SymbolID = (int)dr["SymbolID"];
            }
            else
                _SymbolID = 0;
            if (dr["FileName"] != System.DBNull.Value)
            {
                _FileName = (string)dr["FileName"];
            }
            else
                _FileName = "";
            if (dr["Data"] != System.DBNull.Value)
            {
                Data = (byte[])dr["Data"];
            }
            if (dr["CategoryID"] != System.DBNull.Value)
            {                
                _CategoryID = (int)dr["CategoryID"];
            }
            else
                _CategoryID = 0;
            if (dr["Category"] != System.DBNull.Value)
            {
                _Category = (string)dr["Category"];
            }
            else
                _Category = "";

            if (dr["IsDefault"] != System.DBNull.Value)
            {
                IsDefault = (bool)dr["IsDefault"];
            }
            else
                IsDefault = false;
        }
        /// <summary>
        /// ID is written too, so the target row's key is set from this object.
        /// </summary>
        protected override void FillDataRow(System.Data.DataRow dr)
        {
            
            dr["ID"] = _ID;
            dr["SymbolID"] = _SymbolID;
            dr["Data"] = Data;
            dr["FileName"] = _FileName;
            dr["CategoryID"] = _CategoryID;
            dr["Category"] = _Category;
            dr["IsDefault"] = IsDefault;
        } 
    }
}
