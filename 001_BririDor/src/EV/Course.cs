/*
 * Defines two serializable course records that map to and from DataRows. Course1 carries only the
 * id, name, description, URL and user name. Course adds activation flags, file and PC data, a
 * logo, version and feedback flags, and a level. In both classes the DataRow constructor calls
 * SetFromDataRow, which reads named columns and swaps database nulls for defaults, and FillDataRow
 * writes the same columns back. Neither method touches the Standards and CourseContentList arrays
 * of Course, so these must be filled separately and do not survive a trip through a row.
 */
#region Usings
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

#endregion Usings
namespace BririDor.EV
{
    [Serializable]
    public class Course1 : CMS.DataClassProvider
    {

        #region fields
        private Int32 _ID;
        private string _CourseName;
        private string _Description;
        public string URL;
        /// <summary>
        /// Holds the text None when the column is null or empty, so a loaded object never shows a
        /// blank user name.
        /// </summary>
        public string Nameofuser;
        public Int32 ID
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
        #endregion fields


        public Course1()
        {

        }

        /// <summary>
        /// Builds a course straight from a query row. The row needs the ID, CourseName,
        /// Description, URL and Nameofuser columns, or the column lookup throws.
        /// </summary>
        public Course1(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            // ID must be an int column for the unboxing cast. A null gives 0, and a null text
            // column gives an empty string.
            if (dr["ID"] != DBNull.Value) this._ID = (int)dr["ID"];
            else this._ID = 0;

            if (dr["CourseName"] != DBNull.Value) this._CourseName = (string)dr["CourseName"];
            else this._CourseName = "";

            if (dr["Description"] != DBNull.Value) this._Description = (string)dr["Description"];
            else this._Description = "";
            if (dr["URL"] != DBNull.Value) this.URL = (string)dr["URL"];
            else this.URL = "";
            // Two checks are needed: DBNull fails the first, and an empty string passes the first
            // but fails the second; both cases give None. Saving writes None back, so an empty
            // column holds None after one load and save.
            if (dr["Nameofuser"] != DBNull.Value)
            {
                if (dr["Nameofuser"].ToString() != "")
                    this.Nameofuser = (string)dr["Nameofuser"];
                else
                    this.Nameofuser = "None";
            }
            else this.Nameofuser = "None";

        }

        /// <summary>
        /// put the object values in the datarow
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = this._ID;
            dr["CourseName"] = this._CourseName;
            dr["Description"] = this.Description;
            dr["URL"] = this.URL;
            dr["Nameofuser"] = this.Nameofuser;
        }
    }

    [Serializable]
    public class Course : CMS.DataClassProvider
    {
        #region fields

        private Int32 _ID;
        private string _CourseName;
        private string _Description;
        /// <summary>
        /// These public fields, unlike the properties, are read and written directly by
        /// SetFromDataRow and FillDataRow under columns of the same name.
        /// </summary>
        public bool IsActiveAsTeacher;
        public bool IsActiveAsStudent;
        public string FileName;
        public string PcId;
        /// <summary>
        /// Raw logo bytes. A null Logo column has no else branch, so the field keeps what it held,
        /// which is null on a fresh object.
        /// </summary>
        public byte[] Logo;
        public string URL;
        public string LogoPath;
        public string Nameofuser;
        private Standard[] _Standards;
        /// <summary>
        /// Kept in the Level1 column, not Level. A null reads as 0.
        /// </summary>
        private int _Level;
        public bool IsStudentVersion;
        public bool IsFeedbackTabShow;
        public bool IsComputerAnimatedCreated;
        private CMS.EV.CourseContent[] _CourseContentList;
        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string CourseName
        {
            get { return _CourseName; }
            set { _CourseName = value; }
        }
        public Standard[] Standards
        {
            get { return _Standards; }
            set { _Standards = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        public CMS.EV.CourseContent[] CourseContentList
        {
            get { return _CourseContentList; }
            set { _CourseContentList = value; }
        }
        #endregion fields


        public Course()
        {

        }

        public Course(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value) this._ID = (int)dr["ID"];
            else this._ID = 0;

            if (dr["CourseName"] != DBNull.Value) this._CourseName = (string)dr["CourseName"];
            else this._CourseName = "";

            if (dr["Description"] != DBNull.Value) this._Description = (string)dr["Description"];
            else this._Description = "";

            // Every flag column reads a null as false, so once loaded, an unset flag and a stored
            // false look the same.
            if (dr["IsActiveAsTeacher"] != DBNull.Value) this.IsActiveAsTeacher = (bool)dr["IsActiveAsTeacher"];
            else this.IsActiveAsTeacher = false;

            if (dr["IsActiveAsStudent"] != DBNull.Value) this.IsActiveAsStudent = (bool)dr["IsActiveAsStudent"];
            else this.IsActiveAsStudent = false;

            if (dr["FileName"] != DBNull.Value) this.FileName = (string)dr["FileName"];
            else this.FileName = "";

            if (dr["PcId"] != DBNull.Value) this.PcId = (string)dr["PcId"];
            else this.PcId = "";

            if (dr["Logo"] != DBNull.Value) this.Logo = (byte[])dr["Logo"];

            if (dr["URL"] != DBNull.Value) this.URL = (string)dr["URL"];
            else this.URL = "";

            if (dr["LogoPath"] != DBNull.Value) this.LogoPath = (string)dr["LogoPath"];
            else this.LogoPath = "";

            // Same rule as in Course1: a null or empty user name becomes None.
            if (dr["Nameofuser"] != DBNull.Value)
            {
                if (dr["Nameofuser"].ToString() != "")
                    this.Nameofuser = (string)dr["Nameofuser"];
                else
                    this.Nameofuser = "None";
            }
            else this.Nameofuser = "None";

            if (dr["IsStudentVersion"] != DBNull.Value) this.IsStudentVersion = (bool)dr["IsStudentVersion"];
            else this.IsStudentVersion = false;

            if (dr["IsFeedbackTabShow"] != DBNull.Value) this.IsFeedbackTabShow = (bool)dr["IsFeedbackTabShow"];
            else this.IsFeedbackTabShow = false;

            if (dr["IsComputerAnimatedCreated"] != DBNull.Value) this.IsComputerAnimatedCreated = (bool)dr["IsComputerAnimatedCreated"];
            else this.IsComputerAnimatedCreated = false;


            if (dr["Level1"] != DBNull.Value) this._Level = (int)dr["Level1"];
            else _Level = 0;
        }

        /// <summary>
        /// put the object values in the datarow
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRow(DataRow dr)
        {
            // The target row must define all fifteen columns named here. Standards and
            // CourseContentList are not written.
            dr["ID"] = this._ID;
            dr["CourseName"] = this._CourseName;
            dr["Description"] = this.Description;
            dr["IsActiveAsTeacher"] = this.IsActiveAsTeacher;
            dr["IsActiveAsStudent"] = this.IsActiveAsStudent;
            dr["FileName"] = this.FileName;
            dr["PcId"] = this.PcId;
            dr["Logo"] = this.Logo;
            dr["URL"] = this.URL;
            dr["LogoPath"] = this.LogoPath;
            dr["Nameofuser"] = this.Nameofuser;
            dr["IsStudentVersion"] = this.IsStudentVersion;
            dr["IsFeedbackTabShow"] = this.IsFeedbackTabShow;
            dr["IsComputerAnimatedCreated"] = this.IsComputerAnimatedCreated;
            dr["Level1"] = this._Level;
        }
    }

}
