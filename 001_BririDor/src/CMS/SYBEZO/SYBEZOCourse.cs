/*
 * Maps a course row to an object and back, with the course level kept as the Level enum rather
 * than a raw number. The DataRow constructor fills the fields through SetFromDataRow. FillDataRow
 * writes them to a row with matching column names.
 */
using System;
using System.Data;
namespace BririDor.CMS.SYBEZO
{
    /// <summary>
    /// 数据实体类：SYBEZOCourse
    /// </summary>
    public class SYBEZOCourse : DataClassProvider
    {
        /// <summary>
        /// The numbers 1 to 4 are the values stored in the CourseLevel column, so changing them
        /// changes how existing rows are read.
        /// </summary>
        public enum Level{
            A=1,
            B=2,
            C=3,
            D=4
        }

        #region "内部变量"

        private int _ID;
        private string _CourseName;
        private string _Description;
        private Level _CourseLevel;

        #endregion
        #region "构造函数"
        public SYBEZOCourse()
        {
        }
        public SYBEZOCourse(DataRow dr)
        {
            SetFromDataRow(dr);
        }
        #endregion
        #region "属性"


        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string CourseName
        {
            get { return _CourseName; }
            set { _CourseName = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        
        public Level CourseLevel
        {
            get { return _CourseLevel; }
            set { _CourseLevel = value; }
        }
        #endregion

        #region "方法"
        /// <summary>
        /// NULL text columns become "" and a NULL level becomes Level.A, so a freshly read object
        /// has no null fields.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {

            if (dr["ID"] != System.DBNull.Value)
            {
                _ID = (int)dr["ID"];
            }
            else
            {
                _ID = 0;
            }
            if (dr["CourseName"] != System.DBNull.Value)
            {
                _CourseName = (string)dr["CourseName"];
            }
            else
            {
                _CourseName = "";
            }
            if (dr["Description"] != System.DBNull.Value)
            {
                _Description = (string)dr["Description"];
            }
            else
            {
                _Description = "";
            }
            if (dr["CourseLevel"] != System.DBNull.Value)
            {
                // Unboxes the stored int directly into Level. A number outside 1 to 4 is kept as
                // is, not rejected. A column type other than Int32 throws InvalidCastException.
                _CourseLevel = (Level)dr["CourseLevel"];
            }
            else
            {
                _CourseLevel = Level.A;
            }
             
        }
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["CourseName"] = _CourseName;
            dr["Description"] = _Description;
            // Stores the enum value. Its number, such as 3 for C, is what the CourseLevel column
            // holds.
            dr["CourseLevel"] = _CourseLevel;
        }
        #endregion
    }
}
