/*
 * Represents one instant message with its sender, time, text, read flag and session id, and copies
 * it between the object and a DataRow. The DataRow constructor runs SetFromDataRow, which fills
 * each field and swaps database nulls for defaults. FillDataRow writes the same six fields back
 * under the same column names, so a row that is loaded and then saved keeps its shape.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    
    public class InstMessage : DataClassProvider
    {
        #region fields
        private int _ID;
        /// <summary>
        /// Stored in the From1 column, not in a column named From.
        /// </summary>
        private string _From;
        private DateTime _MsgDate;
        private string _Message;
        private bool _IsRead;
        private string _SessionId;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string From
        {
            get { return _From; }
            set { _From = value; }
        }
        public DateTime MsgDate
        {
            get { return _MsgDate; }
            set { _MsgDate = value; }
        }
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        public bool IsRead
        {
            get { return _IsRead; }
            set { _IsRead = value; }
        }
        public string SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }
        #endregion fields


        public InstMessage()
        {

        }


        /// <summary>
        /// load object from datarow
        /// </summary>
        /// <param name="dr"></param>
        public InstMessage(DataRow dr)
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
            if (dr["From1"] != DBNull.Value) this._From = (string)dr["From1"];
            else this._From = string.Empty;
            // A null MsgDate becomes the local time at the moment of loading. Two loads of the
            // same row can therefore give different dates, and saving the object afterwards writes
            // that load time back into the row.
            if (dr["MsgDate"] != DBNull.Value) this._MsgDate = (DateTime)dr["MsgDate"];
            else this._MsgDate = DateTime.Now;
            if (dr["Message"] != DBNull.Value) this._Message = (string)dr["Message"];
            else this._Message = "";
            // The unboxing cast needs IsRead to be a boolean column; a null reads as unread.
            if (dr["IsRead"] != DBNull.Value) this._IsRead = (bool)dr["IsRead"];
            else this._IsRead = false;
            if (dr["SessionId"] != DBNull.Value) this._SessionId = (string)dr["SessionId"];
            else this._SessionId = "";
        }

        /// <summary>
        /// put the object values in the datarow
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRow(DataRow dr)
        {
            dr["ID"] = this._ID;
            dr["From1"] = this._From;
            dr["MsgDate"] = this._MsgDate;
            dr["Message"] = this._Message;
            dr["IsRead"] = this._IsRead;
            dr["SessionId"] = this._SessionId;
        }
    }
}
