/*
 * Converts between one course content page row and this object: the DataRow constructor copies the
 * columns into fields through SetFromDataRow, and FillDataRow writes the fields back under the
 * same column names. The Page bytes are stored in the column "Page1".
 */
using System;
using System.Data;
namespace BririDor.CMS.EV
{
    /// <summary>
    /// 数据实体类：课程详情页课程信息
    /// </summary>
    [Serializable]
    public class CourseContentPages : DataClassProvider
    {

        #region "内部变量"

        private int _ID;
        private int _CourseContentID;
        private string _PageName;
        private Byte[] _Page;
        #endregion
        #region "构造函数"
        public CourseContentPages()
        {
        }
        /// <summary>
        /// Builds the object straight from a query result row, so the row must contain every column
        /// that SetFromDataRow reads.
        /// </summary>
        public CourseContentPages(DataRow dr)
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
        public int CourseContentID
        {
            get { return _CourseContentID; }
            set { _CourseContentID = value; }
        }
        public string PageName
        {
            get { return _PageName; }
            set { _PageName = value; }
        }
        public Byte[] Page
        {
            get { return _Page; }
            set { _Page = value; }
        }

        #endregion

        #region "方法"
        /// <summary>
        /// NULL in ID, CourseContentID or PageName becomes 0 or "", so these properties are never
        /// null after reading a row.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {

            if (dr["ID"] != System.DBNull.Value)
            {
                // Unboxing cast, so the column must hold an Int32; any other numeric type throws
                // InvalidCastException.
                _ID = (int)dr["ID"];
            }
            else
            {
                _ID = 0;
            }
            if (dr["CourseContentID"] != System.DBNull.Value)
            {
                _CourseContentID = (int)dr["CourseContentID"];
            }
            else
            {
                _CourseContentID = 0;
            }
            if (dr["PageName"] != System.DBNull.Value)
            {
                _PageName = (string)dr["PageName"];
            }
            else
            {
                _PageName = "";
            }
            // Unlike the other columns, there is no else branch, so a NULL "Page1" leaves _Page
            // unchanged, which is null for an object built by the DataRow constructor.
            if (dr["Page1"] != System.DBNull.Value)
            {
                _Page = (Byte[])dr["Page1"];
            }
             
        }
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["CourseContentID"] = _CourseContentID;
            dr["PageName"] = _PageName;
            dr["Page1"] = _Page;
        }
        #endregion
    }
}
