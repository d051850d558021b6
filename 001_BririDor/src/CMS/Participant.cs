/*
 * Maps a participant row to fields and back, including a handle, display name, real name, SkypeId
 * and GroupId. While loading, it also looks up the group through GroupServices to fill the
 * read-only Group name. FillDataRow writes back only the six stored columns, so the group is saved
 * through GroupId alone.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class Participant : DataClassProvider
    {
        private int _ID;
        private string _Handle;
        private string _DisplayName;
        private int _GroupId;
        private string _RealName;
        /// <summary>
        /// Derived at load time only. It stays null for objects built with the empty constructor,
        /// and also when no group exists for GroupId.
        /// </summary>
        private string _Group;
        private string _SkypeId;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Handle
        {
            get { return _Handle; }
            set { _Handle = value; }
        }

        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        public int GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }

        public string RealName
        {
            get { return _RealName; }
            set { _RealName = value; }
        }

        /// <summary>
        /// There is no setter. Assigning GroupId later does not refresh this name.
        /// </summary>
        public string Group
        {
            get { return _Group;}
        }
        public string SkypeId
        {
            get { return _SkypeId; }
            set { _SkypeId = value; }
        }
        

        public Participant()
        {

        }       

        public Participant(DataRow dr)
        {
            SetFromDataRow(dr);
        }
        /// <summary>
        /// Null columns become 0 or an empty string. Non-null values must already be int or string,
        /// or the casts throw.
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

            if (dr["Handle"] != DBNull.Value)
            {
                this._Handle = (string)dr["Handle"];
            }
            else
            {
                this._Handle = string.Empty;
            }

            if (dr["DisplayName"] != DBNull.Value)
            {
                this._DisplayName = (string)dr["DisplayName"];
            }
            else
            {
                this._DisplayName = string.Empty;
            }

            if (dr["GroupId"] != DBNull.Value)
            {
                this._GroupId = (int)dr["GroupId"];
            }
            else
            {
                this._GroupId = 0;
            }

            if (dr["RealName"] != DBNull.Value)
            {
                this._RealName = (string)dr["RealName"];
            }
            else
            {
                this._RealName = "";
            }
                       
            if (dr["SkypeId"] != DBNull.Value)
            {
                this._SkypeId = (string)dr["SkypeId"];
            }
            else
            {
                this._SkypeId = "";
            }

            // A new GroupServices is created and GetGroup is called once per loaded row. Loading
            // 50 participants therefore makes 50 group lookups.
            GroupServices ser = new GroupServices();
            Group g = ser.GetGroup(_GroupId);
            // When GetGroup returns null, _Group keeps its earlier value, which is null for a
            // freshly built object.
            if (g != null)
            {
                _Group = g.GroupName;
            }
        }

        /// <summary>
        /// Group is not written, because it has no column of its own and comes from GroupId.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = this._ID;
            dr["Handle"] = this._Handle;
            dr["DisplayName"] = this._DisplayName;
            dr["GroupId"] = this._GroupId;
            dr["RealName"] = this._RealName;
            dr["SkypeId"] = this._SkypeId;
        }


    }
}
