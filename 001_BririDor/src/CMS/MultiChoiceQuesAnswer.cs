/*
 * Holds one answer option of a multiple-choice question: its question id, answer text, optional
 * image bytes, an image rating and an active flag. SetFromDataRow, called by the DataRow
 * constructor, reads the row and gives null columns defaults, and FillDataRow writes the fields
 * back. Both enums start at 1. An object built with the empty constructor therefore holds 0 in
 * ImgType and AnswerStatus, a value that names no member, until it is loaded or set.
 */
using System;
using System.Data;
using System.Linq;

namespace BririDor.CMS
{
    public class MultiChoiceQuesAnswer : DataClassProvider
    {
        #region fields

        private int _ID;
        private int _QuestionId;
        private string _Answer;
        private byte[] _ImageData;
        private ImageType _ImgType;
        private AnswerStatus1 _AnswerStatus;
        /// <summary>
        /// Read back through an int cast, so the ImgType column is expected to hold these numbers,
        /// 1 to 4.
        /// </summary>
        public enum ImageType
        {
            NoImage = 1,
            Bad = 2,
            Good = 3,
            VeryGood = 4,

        }
        public enum AnswerStatus1
        {
            Active = 1,
            InActive = 2
        }
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int QuestionId
        {
            get { return _QuestionId; }
            set { _QuestionId = value; }
        }
        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; }
        }
        public byte[] ImageData
        {
            get { return _ImageData; }
            set { _ImageData = value; }
        }
        public ImageType ImgType
        {
            get { return _ImgType; }
            set { _ImgType = value; }
        }
        public AnswerStatus1 AnswerStatus
        {
            get { return _AnswerStatus; }
            set { _AnswerStatus = value; }
        }
        #endregion fields


        public MultiChoiceQuesAnswer()
        {

        }


        /// <summary>
        /// load object from datarow
        /// </summary>
        /// <param name="dr"></param>
        public MultiChoiceQuesAnswer(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        /// <summary>
        /// load object from datarow
        /// </summary>
        /// <param name="dr"></param>
        protected override void SetFromDataRow(DataRow dr)
        {
            if (dr["ID"] != DBNull.Value) this._ID = (int)dr["ID"];
            else this._ID = 0;
            if (dr["QuestionId"] != DBNull.Value) this._QuestionId = (int)dr["QuestionId"];
            else this._QuestionId = 0;
            if (dr["Answer"] != DBNull.Value) this._Answer = (string)dr["Answer"];
            else this._Answer = string.Empty;
            // A null ImageData has no else branch and leaves the field untouched, which is null on
            // a fresh object.
            if (dr["ImageData"] != DBNull.Value) this._ImageData = (byte[])dr["ImageData"];
            if (dr["ImgType"] != DBNull.Value)
            {
                // The double cast first unboxes the column as an int and then converts it to the
                // enum. A number outside 1 to 4 is kept as an unnamed enum value and is not
                // rejected.
                _ImgType = (ImageType)(int)dr["ImgType"];
            }
            else
            {
                _ImgType = ImageType.NoImage;
            }
            if (dr["AnswerStatus"] != DBNull.Value)
            {
                _AnswerStatus = (AnswerStatus1)(int)dr["AnswerStatus"];
            }
            else
            {
                // A null status counts as Active.
                _AnswerStatus = AnswerStatus1.Active;
            }
        }

        /// <summary>
        /// put the object values in the datarow
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = this._ID;
            dr["QuestionId"] = this._QuestionId;
            dr["Answer"] = this._Answer;
            dr["ImageData"] = this._ImageData;
            dr["ImageData"] = this._ImageData;
            dr["ImgType"] = this._ImgType;
            dr["AnswerStatus"] = this._AnswerStatus;
        }
    }
}
