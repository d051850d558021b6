/*
 * Serializable record that pairs a standard ID with a stored image blob and a content kind. It is
 * mapped to and from a DataRow through DataClassProvider.
 */
using System;
using System.Data;
using BririDor.CMS;

namespace BririDor.EV {
    [Serializable]
	public class StandardPPT : DataClassProvider	
	{
		//VARs
		public int ID;
		public int StandardID;
		public byte[] ImagePPT; 
		public ContentType Type;

        public StandardPPT(DataRow dr) {
			SetFromDataRow(dr);
		}

        public StandardPPT(){
		}

        #region Provider Members

        /// <summary>
        /// Null ID and StandardID columns become 0. Null ImagePPT and Type columns instead leave
        /// their fields as they were, which is null and 0 for a new object.
        /// </summary>
        protected override void SetFromDataRow(DataRow dr) {
			if(dr["ID"] != DBNull.Value) {
				ID = (int)dr["ID"];
			} else {
				ID = 0;
			}
			if(dr["StandardID"] != DBNull.Value) {
				StandardID = (int)dr["StandardID"];
			} else {
                StandardID = 0;
			}
            if (dr["ImagePPT"] != DBNull.Value){
                ImagePPT = (byte[]) dr["ImagePPT"];
            }
            if (dr["Type"] != DBNull.Value) {
                // Unboxing to the enum needs the column to hold a boxed int, the enum's underlying
                // type; any other numeric type throws InvalidCastException.
                Type = (ContentType) dr["Type"];
            }
		}
		
        protected override void FillDataRow(DataRow dr) {
			dr["ID"] = ID;
			dr["StandardID"] = StandardID;
			dr["ImagePPT"] = ImagePPT;
            dr["Type"] = Type;
        }


        #endregion

        #region Enumerations

        /// <summary>
        /// No member has the value 0, so a Type that was never set matches neither Symbol nor
        /// Lesson.
        /// </summary>
        public enum ContentType {
            Symbol = 1,
            Lesson = 2
        }

        #endregion
    }
}
