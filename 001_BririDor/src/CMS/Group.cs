using System;
using System.Data;

namespace BririDor.CMS
{
    /// <summary>
    /// A participant group, a row of the Group1 table. Null columns become 0 or an empty string.
    /// </summary>
    public class Group : DataClassProvider
    {
        private int _ID;
        private string _GroupName;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        public Group()
        {
        }

        public Group(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;

            if (dr["GroupName"] != DBNull.Value)
                _GroupName = (string)dr["GroupName"];
            else
                _GroupName = "";
        }

        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["GroupName"] = _GroupName;
        }
    }
}
