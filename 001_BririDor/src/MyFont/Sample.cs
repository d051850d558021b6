/*
 * Maps one sample record between private fields and a DataRow whose columns are named after those
 * fields. The DataRow constructor loads the fields through SetFromDataRow. The inherited
 * FillDataTableForInsert and FillDataTableForUpdate write them back through the FillDataRow
 * override, so both overrides must agree on the column names and types.
 */
using System;
using System.Data;

namespace MyFont
{
    public class Sample : BririDor.CMS.DataClassProvider
    {

        private int _ID;
        private int _MyFontID;
        private MyFont.LetterDef _Letter;
        private string _PixelMatrix;
        private float _StartX;
        private float _EndX;
        private float _StartY;
        private float _EndY;
        private float _Width;
        private float _Height;
        private int _SampleNo;
        private string _Image1;
        public int ID { get { return _ID; } set { _ID = value; } }
        public int MyFontID { get { return _MyFontID; } set { _MyFontID = value; } }
        public MyFont.LetterDef Letter { get { return _Letter; } set { _Letter = value; } }
        public string PixelMatrix { get { return _PixelMatrix; } set { _PixelMatrix = value; } }
        public float StartX { get { return _StartX; } set { _StartX = value; } }
        public float EndX { get { return _EndX; } set { _EndX = value; } }
        public float StartY { get { return _StartY; } set { _StartY = value; } }
        public float EndY { get { return _EndY; } set { _EndY = value; } }
        public float Width { get { return _Width; } set { _Width = value; } }
        public float Height { get { return _Height; } set { _Height = value; } }
        public int SampleNo { get { return _SampleNo; } set { _SampleNo = value; } }
        public string Image1 { get { return _Image1; } set { _Image1 = value; } }
        /// <summary>
        /// Puts a JPEG data-URL prefix in front of the stored Image1 text, so Image1 is expected to
        /// already hold base64. When Image1 is empty, the result is only the prefix.
        /// </summary>
        public string ImageDataURL { get { return "data:image/jpg;base64," + this._Image1; } }

        public Sample()
        {
        }
        /// <summary>
        /// Every column named in SetFromDataRow must exist in the row's table, or the indexer
        /// throws.
        /// </summary>
        public Sample(DataRow dr)
        {
            SetFromDataRow(dr);
        }
        protected override void SetFromDataRow(DataRow dr)
        {
            // A DBNull column becomes 0 for numbers and an empty string for text. After loading, a
            // null column therefore looks the same as a stored zero or empty value.
            if (dr["ID"] != DBNull.Value) this._ID = (int)dr["ID"];
            else this._ID = 0;

            if (dr["MyFontID"] != DBNull.Value) this._MyFontID = (int)dr["MyFontID"];
            else this._MyFontID = 0;

            // This field has no else branch. On DBNull, _Letter keeps whatever value it already
            // had, which is its default when it is built through the DataRow constructor.
            if (dr["Letter"] != DBNull.Value) this._Letter = (MyFont.LetterDef)dr["Letter"];

            if (dr["PixelMatrix"] != DBNull.Value) this._PixelMatrix = (string)dr["PixelMatrix"];
            else this._PixelMatrix = "";

            // The value is unboxed as double and then narrowed to float, so the column must hold a
            // double. For example, a stored 0.1 becomes the nearest float, about 0.100000001.
            if (dr["StartX"] != DBNull.Value) this._StartX = (float)(double)dr["StartX"];
            else this._StartX = 0;

            if (dr["EndX"] != DBNull.Value) this._EndX = (float)(double)dr["EndX"];
            else this._EndX = 0;

            if (dr["StartY"] != DBNull.Value) this._StartY = (float)(double)dr["StartY"];
            else this._StartY = 0;

            if (dr["EndY"] != DBNull.Value) this._EndY = (float)(double)dr["EndY"];
            else this._EndY = 0;

            if (dr["Width"] != DBNull.Value) this._Width = (float)(double)dr["Width"];
            else this._Width = 0;

            if (dr["Height"] != DBNull.Value) this._Height = (float)(double)dr["Height"];
            else this._Height = 0;

            if (dr["SampleNo"] != DBNull.Value) this._SampleNo = (int)dr["SampleNo"];
            else this._SampleNo = 0;

            if (dr["Image1"] != DBNull.Value) this._Image1 = (string)dr["Image1"];
            else this._Image1 = "";

        }


        protected override void FillDataRow(DataRow dr)
        {

            // All twelve fields, ID included, are written to the row, so an insert passes the
            // current ID value and does not leave the column unset.
            dr["ID"] = this._ID;
            dr["MyFontID"] = this._MyFontID;
            dr["Letter"] = this._Letter;
            dr["PixelMatrix"] = this._PixelMatrix;
            dr["StartX"] = this._StartX;
            dr["EndX"] = this._EndX;
            dr["StartY"] = this._StartY;
            dr["EndY"] = this._EndY;
            dr["Width"] = this._Width;
            dr["Height"] = this._Height;
            dr["SampleNo"] = this._SampleNo;
            dr["Image1"] = this._Image1;
        }
    }

}
