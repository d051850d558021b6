/*
 * Holds one content item (its name, a ContentTypeEnum kind, a book name, a file path and a save
 * location) and copies it to and from a DataRow whose columns carry the same names. The DataRow
 * constructor calls SetFromDataRow, which swaps database nulls for 0 or empty strings. FillDataRow
 * writes the fields back to a row. Both methods override DataClassProvider members.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.NetworkInformation;
namespace BririDor.CMS
{
        class Content : DataClassProvider
        {
            /// <summary>
            /// Stored in the ContentType column as its integer value. PPT is 0, so it is also the
            /// value of a field that was never set.
            /// </summary>
            public enum ContentTypeEnum
            {
                PPT = 0,
                Word = 1,
                PDF = 2,
                Link = 3,
                LocalLink = 4
            }
            #region fields
            private int _ID;
            private string _ContentName;
            private ContentTypeEnum _ContentType;
            private string _BookName;
            private string _FilePath;
            private string _SaveLoc;
            /// <summary>
            /// Not read by SetFromDataRow and not written by FillDataRow, so a round trip through a
            /// DataRow does not carry it and it lives only on the object.
            /// </summary>
            private bool _IsAttached;
            public int ID
            {
                get { return _ID; }
                set { _ID = value; }
            }
            public string ContentName
            {
                get { return _ContentName; }
                set { _ContentName = value; }
            }
            public ContentTypeEnum ContentType
            {
                get { return _ContentType; }
                set { _ContentType = value; }
            }
            public string BookName
            {
                get { return _BookName; }
                set { _BookName = value; }
            }
            public string FilePath
            {
                get { return _FilePath; }
                set { _FilePath = value; }
            }
            public string SaveLoc
            {
                get { return _SaveLoc; }
                set { _SaveLoc = value; }
            }
            public bool IsAttached
            {
                get { return _IsAttached; }
                set { _IsAttached = value; }
            }
            #endregion fields


            public Content()
            {

            }


            /// <summary>
            /// load object from datarow
            /// </summary>
            /// <param name="dr"></param>
            public Content(DataRow dr)
            {
                SetFromDataRow(dr);
            }

            /// <summary>
            /// load object from datarow
            /// </summary>
            /// <param name="dr"></param>
            protected override void SetFromDataRow(DataRow dr)
            {
                // Each nullable column falls back to a neutral value: ID to 0 and the text columns
                // to string.Empty, so a null column loads as an empty string and not as null.
                if (dr["ID"] != DBNull.Value) this._ID = (int)dr["ID"];
                else this._ID = 0;
                if (dr["ContentName"] != DBNull.Value) this._ContentName = (string)dr["ContentName"];
                else this._ContentName = string.Empty;
                // Unlike the other columns, a null ContentType has no else branch, so the field
                // keeps what it held: PPT (0) on a fresh object built by the DataRow constructor.
                // The unboxing cast expects the column to hold an int.
                if (dr["ContentType"] != DBNull.Value) _ContentType = (ContentTypeEnum)dr["ContentType"];
                if (dr["BookName"] != DBNull.Value) this._BookName = (string)dr["BookName"];
                else this._BookName = string.Empty;
                if (dr["FilePath"] != DBNull.Value) this._FilePath = (string)dr["FilePath"];
                else this._FilePath = string.Empty;
                if (dr["SaveLoc"] != DBNull.Value) this._SaveLoc = (string)dr["SaveLoc"];
                else this._SaveLoc = string.Empty;
            }

            /// <summary>
            /// put the object values in the datarow
            /// </summary>
            /// <param name="dr"></param>
            protected override void FillDataRow(DataRow dr)
            {
                // Writes all six mapped columns, so the target row must already define every one
                // of them; ContentType goes in as the enum value.
                dr["ID"] = this._ID;
                dr["ContentName"] = this._ContentName;
                dr["ContentType"] = this._ContentType;
                dr["BookName"] = this._BookName;
                dr["FilePath"] = this._FilePath;
                dr["SaveLoc"] = this._SaveLoc;
            }
        }
}
