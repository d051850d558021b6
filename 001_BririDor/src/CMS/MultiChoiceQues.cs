/*
 * Holds one multiple-choice question record and maps it to and from a database row through the
 * DataClassProvider overrides. The DataRow constructor fills every field at once and substitutes
 * defaults for null columns. FillDataRow writes all four fields back under the same column names.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;

namespace BririDor.CMS
{
    public class MultiChoiceQues : DataClassProvider
    {
        #region Class Properties

        private int _ID;
        [XmlAttribute()]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Question;
        [XmlAttribute()]
        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }

        /// <summary>
        /// Values start at 1, so a question built with the parameterless constructor has status 0,
        /// which names neither member until it is set.
        /// </summary>
        public enum QuestionStatus1
        {
            Active = 1,
            InActive = 2
        }

        private QuestionStatus1 _QuestionStatus;
        [XmlAttribute()]
        public QuestionStatus1 QuestionStatus
        {
            get { return _QuestionStatus; }
            set { _QuestionStatus = value; }
        }
        private string _ActiveSessionID;
        [XmlAttribute()]
        public string ActiveSessionID
        {
            get { return _ActiveSessionID; }
            set { _ActiveSessionID = value; }
        }

        #endregion

        #region Constructors
        public MultiChoiceQues()
        {
        }

        public MultiChoiceQues(DataRow dr)
        {
            SetFromDataRow(dr);
        }
        #endregion

        #region Classwise Methods

        /// <summary>
        /// Each column is tested against DBNull before casting; a null ID gives 0, null text
        /// columns give empty strings and a null status gives InActive rather than Active.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr)
        {
            #region Reterives Data from Datarow and set member
            if (dr["ID"] != System.DBNull.Value)
            {
                _ID = ((int)(dr["ID"]));
            }
            else
            {
                _ID = 0;
            }
            if (dr["Question"] != System.DBNull.Value)
            {
                _Question = ((string)(dr["Question"]));
            }
            else
            {
                _Question = string.Empty;
            }

            if (dr["QuestionStatus"] != System.DBNull.Value)
            {
                // The column value is unboxed to int first and then converted to the enum, so the
                // column must hold a 32-bit integer; a stored 2 becomes InActive, and a value
                // outside 1 and 2 is kept as an unnamed enum value.
                _QuestionStatus = ((QuestionStatus1)((int)dr["QuestionStatus"]));
            }
            else
            {
                _QuestionStatus = QuestionStatus1.InActive;
            }
                
            if (dr["ActiveSessionID"] != System.DBNull.Value)
            {
                _ActiveSessionID = ((string)(dr["ActiveSessionID"]));
            }
            else
            {
                _ActiveSessionID = "";
            }

            #endregion
        }

        protected override void FillDataRow(DataRow dr)
        {
            #region Fill Datarow from member
            dr["ID"] = _ID;
            dr["Question"] = _Question;
            dr["QuestionStatus"] = _QuestionStatus;
            dr["ActiveSessionID"] = _ActiveSessionID;
            #endregion
        }
        #endregion


    }
}
