/*
 * Maps one class-to-book link row to and from a DataRow through the DataClassProvider overrides,
 * and on load also looks up the linked eBook to fill the read-only BookName.
 */
using System;
using System.Data;
using BririDor.CMS.EV;

namespace BririDor.CMS
{
    public class ClassBook : DataClassProvider
    {
        private int _ID;
        private int _ClassID;
        private int _BookID; 
        private string _BookName;

        public int ID
        {
            get { return _ID; }
            set {  _ID = value; }
        }

        public int ClassID
        {
            get { return _ClassID; }
            set { _ClassID = value; }
        }

        public int BookID
        {
            get { return _BookID; }
            set { _BookID = value; }
        }

        public string BookName
        {
            get { return _BookName; }           
        }



        public ClassBook()
        {
        }

        public ClassBook(DataRow dr)
        {
            this.SetFromDataRow(dr);
        }

        /// <summary>
        /// A database NULL in any of the three id columns becomes 0 instead of throwing on the int
        /// cast.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;

            if (dr["ClassID"] != DBNull.Value)
                _ClassID = (int)dr["ClassID"];
            else
                _ClassID = 0;


            if (dr["BookID"] != DBNull.Value)
                _BookID = (int)dr["BookID"];
            else
                _BookID = 0;
            // The lookup runs on every load, even when BookID came back as 0. When it returns
            // null, _BookName keeps its previous value, which is null on a newly built object.
            eBook ebk = new eBookServices().GeteBook(_BookID);
            if(ebk != null)
                _BookName = ebk.eBookName;
        }

        /// <summary>
        /// BookName is not written back. It is derived from BookID only when a row is loaded.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["ClassID"] = _ClassID;
            dr["BookID"] = _BookID;           
        }
    }
}
