/*
 * Maps one row with ID, ClassName and ClassDate columns to a plain object and back, through the
 * two DataClassProvider overrides. Reading replaces database nulls with defaults, and writing
 * copies every field back.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class Class : DataClassProvider
    {
        #region Variables

        private int _ID;
        private string _ClassName;
        private DateTime _ClassDate;

        #endregion

        #region Properties

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }

        public DateTime ClassDate
        {
            get { return _ClassDate; }
            set { _ClassDate = value; }
        }

        #endregion

        #region Constructors

        public Class()
        {
        }

        public Class(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        /// <summary>
        /// Null columns become 0, an empty string and the current time. A row whose ClassDate is
        /// null therefore reads back as the moment of loading, not as a stored value. The casts
        /// throw InvalidCastException if a column holds another type.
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
            if (dr["ClassName"] != DBNull.Value)
            {
                this._ClassName = (string)dr["ClassName"];
            }
            else
            {
                this._ClassName = String.Empty;
            }
            if (dr["ClassDate"] != DBNull.Value)
            {
                this._ClassDate = (DateTime)dr["ClassDate"];
            }
            else
            {
                this._ClassDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Writes all three fields whether or not they were loaded from nulls. An object read from
        /// a null ClassDate writes back the load time, and a null ClassName becomes an empty
        /// string.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = this._ID;
            dr["ClassName"] = this._ClassName;
            dr["ClassDate"] = this._ClassDate;
        }
        #endregion
    }
}
