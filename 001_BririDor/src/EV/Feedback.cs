/*
 * Holds a feedback record with its ID, its text and a feature ID, and copies them to and from a
 * DataRow through the DataClassProvider overrides.
 */
using System;

namespace BririDor.EV
{
    public class Feedback : CMS.DataClassProvider
    {
        private int _ID;
        private string _FeedBack;
        private int _FeatureID;

        public int ID { get { return _ID; } set { _ID = value; } }
        public string FeedBack { get { return _FeedBack; } set { _FeedBack = value; } }
        public int FeatureID { get { return _FeatureID; } set { _FeatureID = value; } }

        public Feedback() { }
        public Feedback(System.Data.DataRow dr) { SetFromDataRow(dr); }

        /// <summary>
        /// DBNull columns load as 0 or an empty string; the text default goes through the FeedBack
        /// property, which sets the same field.
        /// </summary>
        protected override void SetFromDataRow(System.Data.DataRow dr)
        {
            if (dr["ID"] != System.DBNull.Value)
                _ID = (int)dr["ID"];
            else
                _ID = 0;

            if (dr["FeedBack"] != System.DBNull.Value)
                _FeedBack = (string)dr["FeedBack"];
            else
                FeedBack = "";

            if (dr["FeatureID"] != System.DBNull.Value)
                _FeatureID = (int)dr["FeatureID"];
            else
                _FeatureID = 0;
        }

        /// <summary>
        /// Uses the column names read above, so empty text loaded from DBNull is written back as an
        /// empty string.
        /// </summary>
        protected override void FillDataRow(System.Data.DataRow dr)
        {
            dr["ID"] = _ID;
            dr["FeedBack"] = _FeedBack;
            dr["FeatureID"] = _FeatureID;
        }
    }
}
