/*
 * Holds one application user and copies it to and from a data row through the SetFromDataRow and
 * FillDataRow overrides of DataClassProvider. The row constructor loads the fields at once, while
 * the empty constructor leaves them unset. Status lives only in memory, because neither mapping
 * method reads or writes it.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class AppUser : DataClassProvider
    {
        private int _ID;
        private string _UserName;
        private string _Password;
        private AppUserStatus _Status;

        public int ID { get { return _ID; } set { _ID = value; } }

        public string UserName { get { return _UserName; } set { _UserName = value; } }

        public string Password { get { return _Password; } set { _Password = value; } }

        public AppUserStatus Status { get { return _Status; } set { _Status = value; } }


        public AppUser()
        {

        }
        
        public AppUser(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        /// <summary>
        /// Each null column falls back to 0 or an empty string, so after loading no field is null.
        /// A column of another type makes its cast throw.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
            {
                this._ID = (int)dr["ID"];
            }
            else
            {
                this._ID = 0;
            }
            if (dr["UserName"] != DBNull.Value)
            {
                this._UserName = (string)dr["UserName"];
            }
            else
            {
                this._UserName = string.Empty;

            }
            if (dr["Password"] != DBNull.Value)
            {
                this._Password = (string)dr["Password"];
            }
            else
            {
                this._Password = "";

            }
           

        }

        /// <summary>
        /// Writes the same three columns that SetFromDataRow reads.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = this._ID;

            dr["UserName"] = this._UserName;

            dr["Password"] = this._Password;

        }

        /// <summary>
        /// The values start at 1, so a new AppUser has Status 0, which matches no named member.
        /// </summary>
        public enum AppUserStatus
        {
            Active = 1,
            InActive = 2
             
        }
    }
}
