/*
 * Holds an ID, an FTP flag, a server name, a user name and a password, and copies them to and from
 * a DataRow through the DataClassProvider overrides. The DataRow constructor fills every field at
 * once through SetFromDataRow, while the parameterless one leaves them at their defaults for
 * setting through the properties. FillDataRow writes the current values back under the same
 * columns.
 */
using System;

namespace BririDor.CMS
{
    public class ImageTransferParams : DataClassProvider
    {
        private int _ID;
        private bool _IsFTP;
        private string _FTPServer;
        private string _UserName;
        private string _Password;

        public int ID { get { return _ID; } set { _ID = value; } }
        public bool IsFTP { get { return _IsFTP; } set { _IsFTP = value; } }
        public string FTPServer { get { return _FTPServer; } set { _FTPServer = value; } }
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public string Password { get { return _Password; } set { _Password = value; } }

        public ImageTransferParams() { }
        public ImageTransferParams(System.Data.DataRow dr) { SetFromDataRow(dr); }

        /// <summary>
        /// Each DBNull column becomes a default (0, false or empty string), so loaded string fields
        /// are never null; other values are unboxed directly, so a column of another type makes the
        /// cast throw.
        /// </summary>
        protected override void SetFromDataRow(System.Data.DataRow dr)
        {
            if (dr["ID"] != System.DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;

            if (dr["IsFTP"] != System.DBNull.Value)
                _IsFTP = (bool)dr["IsFTP"];
            else
                _IsFTP = false;

            if (dr["FTPServer"] != System.DBNull.Value)
                _FTPServer = (string)dr["FTPServer"];
            else
                _FTPServer = "";

            // The row columns are UserName1 and Password1, not the property names; FillDataRow
            // uses the same names, so both methods must change together.
            if (dr["UserName1"] != System.DBNull.Value)
                _UserName = (string)dr["UserName1"];
            else
                _UserName = "";

            if (dr["Password1"] != System.DBNull.Value)
                _Password = (string)dr["Password1"];
            else
                _Password = "";
        }

        /// <summary>
        /// Writes all five fields unconditionally, so an empty string loaded from a DBNull column
        /// goes back as an empty string rather than DBNull.
        /// </summary>
        protected override void FillDataRow(System.Data.DataRow dr)
        {
            dr["ID"] = _ID;
            dr["IsFTP"] = _IsFTP;
            dr["FTPServer"] = _FTPServer;
            dr["UserName1"] = _UserName;
            dr["Password1"] = _Password;
        }
    }
}
