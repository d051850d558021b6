/*
 * Holds one font record with its owner's name, email and user type, mapped to and from a DataRow
 * like the other entity classes. SetFromDataRow reads the columns into fields, with NULLs replaced
 * by 0 or string.Empty. FillDataRow writes the fields back under the same column names. The nested
 * LetterDef enum numbers the characters of a font, from letters through digits and punctuation.
 */
using System;
using System.Data;
using BririDor.CMS;
namespace MyFont
{
    public class MyFont : DataClassProvider
    {
        /// <summary>
        /// Uppercase A–Z are 1–26 and lowercase a–z are 27–52. For example, c is 26 + 3 = 29. Space
        /// is 53. Digits 1–9 are 54–62, and 0 follows as 63 rather than coming before 1. Dot and
        /// exclamation mark are 64 and 65, and None is 66. Digit and symbol names start with an
        /// underscore because C# identifiers cannot begin with a digit.
        /// </summary>
        public enum LetterDef
        {
            A = 1,
            B = 2,
            C = 3,
            D = 4,
            E = 5,
            F = 6,
            G = 7,
            H = 8,
            I = 9,
            J = 10,
            K = 11,
            L = 12,
            M = 13,
            N = 14,
            O = 15,
            P = 16,
            Q = 17,
            R = 18,
            S = 19,
            T = 20,
            U = 21,
            V = 22,
            W = 23,
            X = 24,
            Y = 25,
            Z = 26,
            a = 27,
            b = 28,
            c = 29,
            d = 30,
            e = 31,
            f = 32,
            g = 33, 
            h = 34, 
            i = 35, 
            j= 36, 
            k = 37, 
            l = 38, 
            m = 39, 
            n = 40, 
            o = 41, 
            p = 42, 
            q = 43, 
            r = 44, 
            s = 45, 
            t = 46, 
            u = 47, 
            v = 48, 
            w = 49,
            x = 50,
            y = 51,
            z = 52,
            Space = 53,
            _1 = 54,
            _2 = 55,
            _3 = 56,
            _4 = 57,
            _5 = 58,
            _6 = 59,
            _7 = 60,
            _8 = 61,
            _9 = 62,
            _0 = 63,
            _dot =64,
            _exclamation =65,
            None = 66
        }
        #region "内部变量"

        private int _ID;
        private string _FontName;
        private string _Email;
        private string _Username;
        private int _UserType;
        #endregion
        #region "构造函数"
        public MyFont()
        {
        }
        /// <summary>
        /// The row must contain all five columns that SetFromDataRow reads, or indexing it throws.
        /// </summary>
        public MyFont(DataRow dr)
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

        public string FontName
        {
            get { return _FontName; }
            set { _FontName = value; }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        public int UserType
        {
            get { return _UserType; }
            set { _UserType = value; }
        }
        #endregion

        /// <summary>
        /// Text columns fall back to string.Empty and numeric columns to 0, so no property is null
        /// after reading a row.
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
            if (dr["FontName"] != System.DBNull.Value)
            {
                _FontName = (string)dr["FontName"];
            }
            else
            {
                _FontName = string.Empty;
            }
            if (dr["Email"] != System.DBNull.Value)
            {
                _Email = (string)dr["Email"];
            }
            else
            {
                _Email = string.Empty;
            }
            if (dr["Username"] != System.DBNull.Value)
            {
                _Username = (string)dr["Username"];
            }
            else
            {
                _Username = string.Empty;
            }
            if (dr["UserType"] != System.DBNull.Value)
            {
                // Unboxing cast, so the UserType column must hold an Int32 or an
                // InvalidCastException is thrown.
                _UserType = (int)dr["UserType"];
            }
            else
            {
                _UserType = 0;
            }


        }
        /// <summary>
        /// Writes ID together with the other fields, so the target row gets whatever ID this object
        /// currently holds, 0 for a new object.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["FontName"] = _FontName;
            dr["Email"] = _Email;
            dr["Username"] = _Username;
            dr["UserType"] = _UserType;

        }
    }
}
