/*
 * Maps a class-participant row (ID, ClassID, ParticipantID) to an object and back through the
 * DataClassProvider row hooks. Loading a row also looks up the class through ClassServices to fill
 * the read-only class name and date.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class ClassParticipant : DataClassProvider
    {
        private int _ID;
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        private int _ClassID;
        public int ClassID
        {
            set { _ClassID = value; }
            get { return _ClassID; }
        }
        private int _ParticipantID;
        public int ParticipantID
        {
            set { _ParticipantID = value; }
            get { return _ParticipantID; }
        }
        string _ClassName;
        public string ClassName { get { return _ClassName; } }
        DateTime _ClassDate;
        public DateTime ClassDate { get{ return _ClassDate;} }
        public ClassParticipant()
        {
        }
        public ClassParticipant(DataRow dr)
        {
            SetFromDataRow(dr);
        }
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
                _ID = (int)dr["ID"];
            else _ID = 0;
            if (dr["ClassID"] !=  DBNull.Value)
                ClassID = (int)dr["ClassID"];
            else ClassID = 0;
            
            // This runs after ClassID is set, so the lookup uses the row's class id, or 0 if that
            // column was null; if GetClass returns null, ClassName stays null and ClassDate stays
            // DateTime.MinValue.
            Class currentClass = new ClassServices().GetClass(_ClassID);
            if (currentClass != null)
            {
                _ClassName = currentClass.ClassName;
                _ClassDate = currentClass.ClassDate;
            }

            if (dr["ParticipantID"] != DBNull.Value)
                _ParticipantID = (int)dr["ParticipantID"];
            else _ParticipantID = 0;
        }
        /// <summary>
        /// Only the three ids are written back; ClassName and ClassDate come from the class lookup
        /// and are not stored in this row.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["ClassID"] = _ClassID;
            dr["ParticipantID"] = _ParticipantID;


        }
    }
}
