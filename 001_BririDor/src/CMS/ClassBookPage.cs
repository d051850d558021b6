using System;
using System.Data;

namespace BririDor.CMS
{
    /// <summary>
    /// One page of a class book (a row of ClassBookPage): PageID is the page number in the book's
    /// file. Null columns become 0.
    /// </summary>
    public class ClassBookPage : DataClassProvider
    {
        private int _ID;
        private int _ClassBookID;
        private int _PageID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int ClassBookID
        {
            get { return _ClassBookID; }
            set { _ClassBookID = value; }
        }

        public int PageID
        {
            get { return _PageID; }
            set { _PageID = value; }
        }

        public ClassBookPage()
        {
        }

        public ClassBookPage(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;

            if (dr["ClassBookID"] != DBNull.Value)
                _ClassBookID = (int)dr["ClassBookID"];
            else
                _ClassBookID = 0;

            if (dr["PageID"] != DBNull.Value)
                _PageID = (int)dr["PageID"];
            else
                _PageID = 0;
        }

        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["ClassBookID"] = _ClassBookID;
            dr["PageID"] = _PageID;
        }
    }
}
