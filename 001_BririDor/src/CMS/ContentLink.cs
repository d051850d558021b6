/*
 * Copies one content link between a data row and typed fields, reading the ID, ContentID, Link,
 * Text1 and PageNo columns in SetFromDataRow and writing the same columns back in FillDataRow.
 * Both overrides use the same column names, so the row layout stays consistent between reading and
 * writing.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    class ContentLink: DataClassProvider
    {
        private int _ID;
        private int _ContentID;
        private string _Link;
        private string _Text;
        private int _PageNo;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int ContentID
        {
            get { return _ContentID; }
            set { _ContentID = value; }
        }
        public string Link
        {
            get { return _Link; }
            set { _Link = value; }
        }
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        public int PageNo
        {
            get { return _PageNo; }
            set { _PageNo = value; }
        }
        public ContentLink() { }
        /// <summary>
        /// Fills every field from the row at construction, so the row needs all five columns or the
        /// indexer throws.
        /// </summary>
        public ContentLink(System.Data.DataRow dr)
        {
            SetFromDataRow(dr);
        }
        /// <summary>
        /// A DBNull column becomes 0 or an empty string, so after a round trip through FillDataRow
        /// the row holds 0 or an empty string instead of DBNull.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value) _ID = (int)dr["ID"]; else _ID = 0;
            if (dr["ContentID"] != DBNull.Value) _ContentID = (int)dr["ContentID"]; else _ContentID = 0;
            if (dr["Link"] != DBNull.Value) _Link = (string)dr["Link"]; else _Link = string.Empty; 
            // The Text property is stored in the column named Text1, not Text.
            if (dr["Text1"] != DBNull.Value) _Text = (string)dr["Text1"]; else _Text = string.Empty;
            if (dr["PageNo"] != DBNull.Value) _PageNo = (int)dr["PageNo"]; else _PageNo = 0;
        }
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["ContentID"] = _ContentID;
            dr["Link"] = _Link;
            dr["Text1"] = _Text;
            dr["PageNo"] = _PageNo;
        }
    }
}
