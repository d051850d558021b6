using System;
using System.Data;
using BririDor.CMS;

namespace BririDor.EV
{
    /// <summary>
    /// A lesson of a course (a row of the Standard table) with its media: Audio and FileName for
    /// the lesson's sound or video, LessonImage for its picture. Null text becomes an empty
    /// string, null media stays null.
    /// </summary>
    [Serializable]
    public class Standard : DataClassProvider
    {
        private int _ID;
        private string _StandardName;
        private string _Description;
        private string _FileName;
        public byte[] Audio;
        public byte[] LessonImage;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string StandardName
        {
            get { return _StandardName; }
            set { _StandardName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public Standard()
        {
        }

        public Standard(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;

            if (dr["StandardName"] != DBNull.Value)
                _StandardName = (string)dr["StandardName"];
            else
                _StandardName = "";

            if (dr["Description"] != DBNull.Value)
                _Description = (string)dr["Description"];
            else
                _Description = "";

            if (dr["FileName"] != DBNull.Value)
                _FileName = (string)dr["FileName"];
            else
                _FileName = "";

            if (dr["Audio"] != DBNull.Value)
                Audio = (byte[])dr["Audio"];
            else
                Audio = null;

            if (dr["LessonImage"] != DBNull.Value)
                LessonImage = (byte[])dr["LessonImage"];
            else
                LessonImage = null;
        }

        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["StandardName"] = _StandardName;
            dr["Description"] = _Description;
            dr["FileName"] = _FileName;
            dr["Audio"] = Audio;
            dr["LessonImage"] = LessonImage;
        }
    }
}
