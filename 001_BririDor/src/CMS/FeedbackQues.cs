/*
 * Maps a feedback question row to an object and back: id, question text, status and an active
 * session id. Any null column on load becomes 0, "", Active or "" in turn, so a loaded object
 * never holds null for its strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BririDor.CMS
{
    public class FeedbackQues : DataClassProvider
    {
        public string ActiveSessionId { get { return _ActiveSessionId; } set { _ActiveSessionId = value; } }
        /// <summary>
        /// The cast on load does not check the stored number, so a value other than 1 or 2 gives an
        /// unnamed enum value.
        /// </summary>
        public enum QuestionStatus1 { Active = 1, InActive = 2 }

        /// <summary>
        /// Starts as "" so an object built with the parameterless constructor returns "" rather
        /// than null.
        /// </summary>
        string _ActiveSessionId = "";
        public FeedbackQues()
        {
        }

        public FeedbackQues(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        private int _ID;
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        private string _Question;
        public string Question
        {
            set { _Question = value; }
            get { return _Question; }
        }
        private QuestionStatus1 _QuestionStatus;
        public QuestionStatus1 QuestionStatus
        {
            set { _QuestionStatus = value; }
            get { return _QuestionStatus; }
        }
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value)
                _ID = (int)dr["ID"];
            else _ID = 0;
            if (dr["Question"] != DBNull.Value)
                _Question = (string)dr["Question"];
            else _Question = "";
            // A null status falls back to Active, not to the default 0, which names no member.
            if (dr["QuestionStatus"] != DBNull.Value)
                _QuestionStatus = (QuestionStatus1)dr["QuestionStatus"];
            else _QuestionStatus = QuestionStatus1.Active;

            if (dr["ActiveSessionId"] != DBNull.Value)
                _ActiveSessionId = (string)dr["ActiveSessionId"];
            else _ActiveSessionId = "";
        }
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = _ID;
            dr["Question"] = Question;
            dr["QuestionStatus"] = _QuestionStatus;
            dr["ActiveSessionId"] = _ActiveSessionId;
        }
    }
}
