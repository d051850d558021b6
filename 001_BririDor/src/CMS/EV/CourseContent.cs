/*
 * Holds one link between a course and a content item, with remarks and an array of page objects,
 * and converts between that state and a DataRow through the two DataClassProvider overrides. The
 * DataRow constructor fills the fields via SetFromDataRow, and FillDataRow writes the four scalar
 * fields back.
 */
using System;
using System.Data;

namespace BririDor.CMS.EV
{
    /// <summary>
    /// 课程的资料
    /// </summary>
    [Serializable]
    public class CourseContent : DataClassProvider
    {
        private int _ID;
        private int _CourseID;
        private int _ContentID;
        private string _Remarks;
        /// <summary>
        /// Neither SetFromDataRow nor FillDataRow touches this array, so it stays null unless a
        /// caller assigns it through the property.
        /// </summary>
        private CourseContentPages[] _CourseContentPagesList;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int CourseID
        {
            get { return _CourseID; }
            set { _CourseID = value; }
        }

        public int ContentID
        {
            get { return _ContentID; }
            set { _ContentID = value; }
        }

        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        public CourseContentPages[] CourseContentPagesList
        {
            get { return _CourseContentPagesList; }
            set { _CourseContentPagesList = value; }
        }

        public CourseContent()
        { }

        public CourseContent(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        /// <summary>
        /// Each DBNull column maps to a default, 0 for the three ids and "" for Remarks, so a row
        /// with a null Remarks reads back as an empty string; the casts expect int and string
        /// column values.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != System.DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;
            if (dr["ContentID"] != System.DBNull.Value)
                _ContentID = (int)dr["ContentID"];
            else
                _ContentID = 0;
            if (dr["CourseID"] != System.DBNull.Value)
                _CourseID = (int)dr["CourseID"];
            else
                _CourseID = 0;
            if (dr["Remarks"] != System.DBNull.Value)
                _Remarks = (string)dr["Remarks"];
            else
                _Remarks = "";
        }

        /// <summary>
        /// The ID column is written along with the other three fields.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["ContentID"] = _ContentID;
            dr["CourseID"] = _CourseID;
            dr["Remarks"] = _Remarks;
        }
    }
}
