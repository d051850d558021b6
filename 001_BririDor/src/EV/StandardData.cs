/*
 * Describes one stored sample for a symbol, held as pixel-matrix strings with a sample number,
 * stroke count, distance and editable flag. Two extra strings, SplitData and InterceptData, are
 * public fields. It maps twelve columns in both directions through the DataClassProvider
 * overrides. DistanceStr turns the distance into text for display.
 */
using System;
using System.Data;
using BririDor.CMS;
namespace BririDor.EV
{
    /// <summary>
    /// Marking the class serializable lets formatters that need this attribute persist every field,
    /// including the public SplitData and InterceptData.
    /// </summary>
    [Serializable]
    public class StandardData : DataClassProvider
    {
        private int _ID;
        private int _StandardID;
        private string _PixelMatrix;
        private int _SampleNo;
        private int _StrokeCount;
        private int _SymbolID;
        /// <summary>
        /// DistanceStr treats -1 as "not available". A null column, however, loads as 0, so it
        /// shows as "0.00" and not "NA".
        /// </summary>
        private double _Distance;
        /// <summary>
        /// Starts as true, so new instances are editable. SetFromDataRow uses the same fallback for
        /// a null column.
        /// </summary>
        private bool _IsEditable = true;

        private string _WinFontPixelMatrix;   
        private string _WinFontBoundryPixelMatrix;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int StandardID
        {
            get { return _StandardID; }
            set { _StandardID = value; }
        }


        public string PixelMatrix
        {
            get { return _PixelMatrix; }
            set { _PixelMatrix = value; }
        }


        public int SampleNo
        {
            get { return _SampleNo; }
            set { _SampleNo = value; }
        }

        public int StrokeCount
        {
            get { return _StrokeCount; }
            set { _StrokeCount = value; }
        }

        public int SymbolID
        {
            get { return _SymbolID; }
            set { _SymbolID = value; }
        }

        public double Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }


        public string DistanceStr
        {
            get
            {
                // The comparison is an exact double equality, so only a stored -1 exactly gives
                // "NA".
                if (_Distance == -1)
                {
                    return "NA";
                }
                else
                {
                    // "N2" uses the current culture. Under en-US, 1234.567 becomes "1,234.57".
                    return _Distance.ToString("N2");
                }
            }

        }

        public bool IsEditable
        {
            get { return _IsEditable; }
            set { _IsEditable = value; }
        }

        public string WinFontPixelMatrix
        {
            get { return _WinFontPixelMatrix; }
            set { _WinFontPixelMatrix = value; }
        }

              
        public string WinFontBoundryPixelMatrix
        {
            get { return _WinFontBoundryPixelMatrix; }
            set { _WinFontBoundryPixelMatrix = value; }
        }



        /// <summary>
        /// These are plain public fields, but they are loaded and saved like the other columns.
        /// </summary>
        public string SplitData;

        public string InterceptData;





        public StandardData(DataRow dr)
        {
            SetFromDataRow(dr);

        }

        public StandardData()
        {

        }
        /// <summary>
        /// Every column falls back to 0, an empty string or true when null. The casts unbox, so
        /// each non-null value must have exactly the field's type.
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

            if (dr["StandardID"] != DBNull.Value)
            {
                this._StandardID = (int)dr["StandardID"];
            }
            else
            {
                this._StandardID = 0;
            }

            if (dr["PixelMatrix"] != DBNull.Value)
            {
                this._PixelMatrix = (string)dr["PixelMatrix"];
            }
            else
            {
                this._PixelMatrix = "";
            }

            if (dr["SampleNo"] != DBNull.Value)
            {
                this._SampleNo = (int)dr["SampleNo"];
            }
            else
            {
                this._SampleNo = 0;
            }

            if (dr["StrokeCount"] != DBNull.Value)
            {
                this._StrokeCount = (int)dr["StrokeCount"];
            }
            else
            {
                this._StrokeCount = 0;
            }


            if (dr["SymbolID"] != DBNull.Value)
            {
                this._SymbolID = (int)dr["SymbolID"];
            }
            else
            {
                this._SymbolID = 0;
            }
            if (dr["Distance"] != DBNull.Value)
            {
                // Unboxing needs a boxed double. A float or decimal column value would throw
                // InvalidCastException here.
                this._Distance = (Double)dr["Distance"];
            }
            else
            {
                this._Distance = 0;
            }
            if (dr["IsEditable"] != DBNull.Value)
            {
                this._IsEditable = (bool)dr["IsEditable"];
            }
            else
            {
                this._IsEditable = true;
            }

            if (dr["WinFontPixelMatrix"] != DBNull.Value)
            {
                this._WinFontPixelMatrix = (string)dr["WinFontPixelMatrix"];
            }
            else
            {
                this._WinFontPixelMatrix = "";
            }

            if (dr["WinFontBoundryPixelMatrix"] != DBNull.Value)
            {
                this._WinFontBoundryPixelMatrix = (string)dr["WinFontBoundryPixelMatrix"];
            }
            else
            {
                this._WinFontBoundryPixelMatrix = "";
            }

            if (dr["SplitData"] != DBNull.Value)
            {
                SplitData = (string)dr["SplitData"];
            }
            else
            {
                SplitData = "";
            }
            if (dr["InterceptData"] != DBNull.Value)
            {
                InterceptData = (string)dr["InterceptData"];
            }
            else
            {
                InterceptData = "";
            }
          

        }

        /// <summary>
        /// Writes the same twelve columns that SetFromDataRow reads, so a loaded object saves back
        /// the values it was given.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = this._ID;
            dr["StandardID"] = this._StandardID;
            dr["PixelMatrix"] = this._PixelMatrix;
            dr["SampleNo"] = this._SampleNo;
            dr["StrokeCount"] = this._StrokeCount;
            dr["SymbolID"] = this._SymbolID;
            dr["Distance"] = this._Distance;
            dr["IsEditable"] = this._IsEditable;
            dr["WinFontPixelMatrix"] = this._WinFontPixelMatrix;
            dr["WinFontBoundryPixelMatrix"] = this._WinFontBoundryPixelMatrix;
            dr["SplitData"] = this.SplitData;
            dr["InterceptData"] = this.InterceptData;
        }


    }
}
