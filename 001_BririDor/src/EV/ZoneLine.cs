/*
 * Defines two row-backed records, ZoneLine and VoiceCategory, both mapped to and from a DataRow
 * through the DataClassProvider overrides. Each SetFromDataRow reads every column and replaces
 * DBNull with a fixed default. Each FillDataRow writes every field back under the same column
 * name, so the two methods must list the same columns. A ZoneLine belongs to a symbol through
 * SymbolID and stores its start point, end point and colour as text without parsing them.
 */
using System;

using System.Data;
using System.Xml;
using System.Xml.Serialization;
using BririDor.CMS;

namespace BririDor.EV
{
    /// <summary>
    /// [Serializable] allows binary serialization of the private fields, while the XmlAttribute
    /// marks make XmlSerializer write each public property as an attribute.
    /// </summary>
    [Serializable]
    public class ZoneLine : DataClassProvider
    {
        private int _ID;
        [XmlAttribute()]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ZoneLineName;
        [XmlAttribute()]
        public string ZoneLineName
        {
            get { return _ZoneLineName; }
            set { _ZoneLineName = value; }
        }
        private string _StartPoint;
        [XmlAttribute()]
        public string StartPoint
        {
            get { return _StartPoint; }
            set { _StartPoint = value; }
        }
        private string _EndPoint;
        [XmlAttribute()]
        public string EndPoint
        {
            get { return _EndPoint; }
            set { _EndPoint = value; }
        }
        private LineDirection _Direction;
        /// <summary>
        /// Values start at 1; a ZoneLine made with the parameterless constructor has Direction 0
        /// until it is set, while a null Direction column maps to Horizontal.
        /// </summary>
        public enum LineDirection
        {
            Horizontal = 1,
            Vertical = 2
        }
        [XmlAttribute()]
        public LineDirection Direction
        {
            get { return _Direction; }
            set { _Direction = value; }
        }
        private int _SymbolID;
        [XmlAttribute()]
        public int SymbolID
        {
            get { return _SymbolID; }
            set { _SymbolID = value; }
        }
        private bool _IsDefault;
        [XmlAttribute()]
        public bool IsDefault
        {
            get { return _IsDefault; }
            set { _IsDefault = value; }
        }
        private string _LineColor;
        [XmlAttribute()]
        public string LineColor
        {
            get { return _LineColor; }
            set { _LineColor = value; }
        }
        /// <summary>
        /// Likewise starts at 1, with a null column mapped to NewImage.
        /// </summary>
        public enum ImageType1
        {
            NewImage = 1,
            WindowsFontImage = 2,
            Number = 3
        }
        private ImageType1 _ImageType;
        [XmlAttribute()]
        public ImageType1 ImageType
        {
            get { return _ImageType; }
            set { _ImageType = value; }
        }

        public ZoneLine()
        {
        }
        public ZoneLine(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        protected override void SetFromDataRow(DataRow dr)
        {
            #region Reterives Data from Datarow and set member
            if (dr["ID"] != System.DBNull.Value)
            {
                _ID = ((int)(dr["ID"]));
            }
            else
            {
                _ID = 0; ;
            }

            if (dr["ZoneLineName"] != System.DBNull.Value)
            {
                _ZoneLineName = ((String)(dr["ZoneLineName"]));
            }
            else
            {
                _ZoneLineName = "";
            }

            if (dr["StartPoint"] != System.DBNull.Value)
            {
                _StartPoint = ((String)(dr["StartPoint"]));
            }
            else
            {
                _StartPoint = "";
            }

            if (dr["EndPoint"] != System.DBNull.Value)
            {
                _EndPoint = ((String)(dr["EndPoint"]));
            }
            else
            {
                _EndPoint = "";
            }

            if (dr["Direction"] != System.DBNull.Value)
            {
                // The boxed column value is unboxed straight to the enum, which only succeeds when
                // the column holds a 32-bit integer; another numeric type such as a byte throws
                // InvalidCastException.
                _Direction = ((LineDirection)(dr["Direction"]));
            }
            else
            {
                _Direction = LineDirection.Horizontal;
            }
            if (dr["SymbolID"] != System.DBNull.Value)
            {
                _SymbolID = ((int)(dr["SymbolID"]));
            }
            else
            {
                _SymbolID = 0; ;
            }

            if (dr["IsDefault"] != System.DBNull.Value)
            {
                _IsDefault = ((bool)(dr["IsDefault"]));
            }
            else
            {
                _IsDefault = false;
            }

            if (dr["LineColor"] != System.DBNull.Value)
            {
                _LineColor = ((String)(dr["LineColor"]));
            }
            else
            {
                // A null colour falls back to the text 0,0,0, not to an empty string as the other
                // text columns do.
                _LineColor = "0,0,0"; 
            }
            if (dr["ImageType"] != System.DBNull.Value)
            {
                // Same unboxing rule as Direction: the column must hold a 32-bit integer, and a
                // stored 3 gives Number.
                _ImageType = ((ImageType1)(dr["ImageType"]));
            }
            else
            {
                _ImageType = ImageType1.NewImage;
            }

            #endregion
        }

        /// <summary>
        /// Writes ID along with the other fields, and the nine column names here match those read
        /// in SetFromDataRow.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            #region Fill Datarow from member
            dr["ID"] = _ID;
            dr["ZoneLineName"] = _ZoneLineName;
            dr["StartPoint"] = _StartPoint;
            dr["EndPoint"] = _EndPoint;
            dr["Direction"] = _Direction;
            dr["SymbolID"] = _SymbolID;
            dr["IsDefault"] = _IsDefault;
            dr["LineColor"] = _LineColor;
            dr["ImageType"] = _ImageType;
            #endregion
        }
    }

    /// <summary>
    /// Holds a voice category with an activity flag; unlike ZoneLine it has no [Serializable]
    /// attribute.
    /// </summary>
    public class VoiceCategory : DataClassProvider
    {
        private int _ID;
        [XmlAttribute()]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Category;
        [XmlAttribute()]
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        private bool _IsActive;
        [XmlAttribute()]
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        public VoiceCategory(DataRow dr)
        {
            SetFromDataRow(dr);
        }

        public VoiceCategory()
        {
        }

        /// <summary>
        /// A null ID gives 0, a null Category gives an empty string and a null IsActive gives
        /// false, so a row with no flag reads as inactive.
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
                _ID = 0; ;
            }

            if (dr["Category"] != System.DBNull.Value)
            {
                _Category = ((String)(dr["Category"]));
            }
            else
            {
                _Category = "";
            }

            if (dr["IsActive"] != System.DBNull.Value)
            {
                _IsActive = ((bool)(dr["IsActive"]));
            }
            else
            {
                _IsActive = false;
            }

            #endregion
        }

        /// <summary>
        /// Writes the same three columns that SetFromDataRow reads.
        /// </summary>
        protected override void FillDataRow(DataRow dr)
        {
            #region Fill Datarow from member
            dr["ID"] = _ID;
            dr["Category"] = _Category;
            dr["IsActive"] = _IsActive;
            #endregion
        }
    }
}
