/*
 * Holds one answer to a feedback question, with the question text, who answered, the session and
 * whether it was sent. The DataRow constructor loads the fields through SetFromDataRow, which
 * swaps each DBNull for a default. FillDataRow copies the fields back under the same column names,
 * so a column added or renamed must change in both overrides.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    public class FeedbackAnswer : DataClassProvider
    {
        private Int32 _ID;
        private Int32 _FeedbackQuesID;
        private string _Answer;
        private DateTime _AnsDate;
        private string _ParticipentID;
        private string _SessionID;
        private bool _IsSent;
        private string _Question;

        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public Int32 FeedbackQuesID
        {
            get { return _FeedbackQuesID; }
            set { _FeedbackQuesID = value; }
        }
        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; }
        }
        public DateTime AnsDate
        {
            get { return _AnsDate; }
            set { _AnsDate = value; }
        }
        public string ParticipentID
        {
            get { return _ParticipentID; }
            set { _ParticipentID = value; }
        }
        public string SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }
        }
        public bool IsSent
        {
            get { return _IsSent; }
            set { _IsSent = value; }
        }
        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }

        public FeedbackAnswer()
        {
        }

        /// <summary>
        /// Reads all eight columns named in SetFromDataRow, so the row must carry each of them or
        /// the DataRow indexer throws.
        /// </summary>
        public FeedbackAnswer(DataRow dr)
        {
            SetFromDataRow(dr);
        }
        /// <summary>
        /// The direct casts unbox, so ID and FeedbackQuesID must be stored as Int32, AnsDate as
        /// DateTime and IsSent as bool, or an InvalidCastException is raised.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != System.DBNull.Value)
                _ID = (Int32)dr["ID"];
            else
                _ID = 0;
            if (dr["ParticipentID"] != System.DBNull.Value)
                _ParticipentID = (string)dr["ParticipentID"];
            else
                _ParticipentID = "";
            if (dr["Answer"] != System.DBNull.Value)
                _Answer = (string)dr["Answer"];
            else
                _Answer = "";
            // A null date becomes the current local time, so loading the same row twice can give
            // two different AnsDate values.
            if (dr["AnsDate"] != System.DBNull.Value)
                _AnsDate = (DateTime)dr["AnsDate"];
            else
                _AnsDate = DateTime.Now;
            if (dr["FeedbackQuesID"] != System.DBNull.Value)
                _FeedbackQuesID = (Int32)dr["FeedbackQuesID"];
            else
                _FeedbackQuesID = 0;            
            // Unlike the other strings, a null SessionID becomes "0" rather than empty.
            if (dr["SessionID"] != System.DBNull.Value)
                _SessionID = (string)dr["SessionID"];
            else
                _SessionID = "0";                       
            if (dr["IsSent"] != System.DBNull.Value)
                _IsSent = (bool)dr["IsSent"];
            else
                _IsSent = false;
            if (dr["Question"] != System.DBNull.Value)
                _Question = (string)dr["Question"];
            else
                _Question = "";
        }
        /// <summary>
        /// Writes every field, including defaults chosen on load, so a row read with a null AnsDate
        /// is written back with the load time instead of staying null.
        /// </summary>
        protected override void FillDataRow(System.Data.DataRow dr)
        {
            dr["ID"] = _ID;
            dr["ParticipentID"] = _ParticipentID;
            dr["Answer"] = _Answer;
            dr["AnsDate"] = _AnsDate;
            dr["FeedbackQuesID"] = _FeedbackQuesID;
            dr["SessionID"] = _SessionID;
            dr["IsSent"] = _IsSent;
            dr["Question"] = _Question;
        }

    }
}
