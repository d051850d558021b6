using System;
using System.Data;

namespace BririDor.CMS
{
    /// <summary>
    /// A page stored during a session (a row of StorePage). A null date becomes the load time.
    /// </summary>
    public class StorePage : DataClassProvider
    {
        private int _ID;
        private string _Session;
        private DateTime _CreatedDate1;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Session
        {
            get { return _Session; }
            set { _Session = value; }
        }

        public DateTime CreatedDate1
        {
            get { return _CreatedDate1; }
            set { _CreatedDate1 = value; }
        }

        public StorePage()
        {
        }

        public StorePage(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;

            if (dr["Session"] != DBNull.Value)
                _Session = (string)dr["Session"];
            else
                _Session = "";

            if (dr["CreatedDate1"] != DBNull.Value)
                _CreatedDate1 = (DateTime)dr["CreatedDate1"];
            else
                _CreatedDate1 = DateTime.Now;
        }

        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["Session"] = _Session;
            dr["CreatedDate1"] = _CreatedDate1;
        }
    }
}
