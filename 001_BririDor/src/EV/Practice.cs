/*
 * Maps one row of a practice table to a typed object and back. The DataRow constructor fills each
 * of the eight fields through SetFromDataRow, and FillDataRow writes the same eight fields back
 * into a row. Column names are fixed strings, and the Image property is stored under the column
 * Image1.
 */
using System;
using System.Data;


namespace BririDor.EV
{
    public class Practice : CMS.DataClassProvider
    {
        #region Private Variables

        private Int32 _ID;
        private string _UserName;
        private Int32 _SymbolID;
        private Int32 _SampleNo;
        private string _Data;
        private string _Image;
        private string _Comment;
        private bool _IsReview;   
        #endregion

        #region Public Properties

        public Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        public Int32 SymbolID
        {
            get
            {
                return _SymbolID;
            }
            set
            {
                _SymbolID = value;
            }
        }
        public Int32 SampleNo
        {
            get
            {
                return _SampleNo;
            }
            set
            {
                _SampleNo = value;
            }
        }
        public string Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        public string Image
        {
            get
            {
                return _Image;
            }
            set
            {
                _Image = value;
            }
        }

        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                _Comment = value;
            }
        }

        public bool IsReview
        {
            get
            {
                return _IsReview;
            }
            set
            {
                _IsReview = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves the string fields null until they are set, whereas the row constructor fills them
        /// with empty strings.
        /// </summary>
        public Practice()
        {
        }

        /// <summary>
        /// The row must contain all eight named columns, because the DataRow indexer throws
        /// ArgumentException for a missing column name.
        /// </summary>
        public Practice(DataRow dr)
        {
            this.SetFromDataRow(dr);
        }

 
        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces DBNull with 0, an empty string or false, so a null column never leaves a field
        /// null. The casts unbox directly, so a column whose stored type is not exactly Int32,
        /// string or bool throws InvalidCastException; for example, an ID column typed as Int64
        /// fails here.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
            {
                _ID = (Int32)dr["ID"];
            }
            else
                _ID = 0;
            if (dr["UserName"] != DBNull.Value)
            {
                _UserName = (string)dr["UserName"];
            }
            else
                _UserName = "";
            if (dr["SymbolID"] != DBNull.Value)
           {
               _SymbolID = (Int32)dr["SymbolID"];
            }
            else
               _SymbolID =0;
            if (dr["SampleNo"] != DBNull.Value)
           {
               _SampleNo = (Int32)dr["SampleNo"];
            }
            else
               _SampleNo =0;
            if (dr["Data"] != DBNull.Value)
            {
                _Data = (string)dr["Data"];
            }
            else
                _Data = "";

            if (dr["Comment"] != DBNull.Value)
            {
                _Comment = (string)dr["Comment"];
            }
            else
                _Comment = "";

            // The row column is named Image1, not Image, and FillDataRow uses the same name;
            // renaming it on only one side breaks the mapping.
            if (dr["Image1"] != DBNull.Value)
            {
                _Image = (string)dr["Image1"];
            }
            else
                _Image = "";

            if (dr["IsReview"] != DBNull.Value)
            {
                _IsReview = (bool)dr["IsReview"];
            }
            else
                _IsReview = false;
        }

        /// <summary>
        /// Writes the field values as they are, without turning empty values back into DBNull. A
        /// row read with a null UserName therefore comes back holding an empty string, and a null
        /// SymbolID comes back as 0.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["UserName"] = _UserName;
            dr["SymbolID"] = _SymbolID;
            dr["SampleNo"] = _SampleNo;
            dr["Data"] = _Data;
            dr["Image1"] = _Image;
            dr["Comment"] = _Comment;
            dr["IsReview"] = _IsReview;
        }


        #endregion
    }
}
