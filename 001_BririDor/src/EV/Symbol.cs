/*
 * Holds one symbol record: name, course and standard links, training flags with their file names,
 * many binary blobs, zone heights, and font and animation settings. A row becomes a Symbol through
 * the DataRow constructor, which calls SetFromDataRow to copy each column into its field,
 * replacing DBNull with a per-field default. FillDataRow copies the same fields back into a row.
 * AudioList, SymbolImageList, ZoneLineList, StandardDataList, SymbolPPTList, ZoneNameList and
 * ZoneLineNameList are touched by neither method, so they stay null after loading until a caller
 * assigns them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
namespace BririDor.EV
{
    [Serializable]
    public class Symbol : BririDor.CMS.DataClassProvider
    {
        private int _SymbolID;
        /// <summary>
        /// Bytes from the LessonImage column. Like every public byte array here, SetFromDataRow
        /// only assigns it when the column is not DBNull, so otherwise it keeps its earlier value,
        /// null on a new object.
        /// </summary>
        public byte[] LessonImage;
        
        /// <summary>
        /// Loaded as an empty string when the Feedback column is DBNull; DrawSample below follows
        /// the same rule.
        /// </summary>
        public string Feedback;
        public string DrawSample;
        private string _SymbolName;
        private int _StandardID;
        /// <summary>
        /// Set to DateTime.Now when the CreatedDate column is DBNull, so two loads of the same row
        /// can give different times.
        /// </summary>
        private System.DateTime _CreatedDate;
        private int _CourseID;
        /// <summary>
        /// Falls back to true when the column is DBNull, while every other bool flag in
        /// SetFromDataRow falls back to false.
        /// </summary>
        private bool _IsAnimatedImage;
        public byte[] AnimatedImage;

        /// <summary>
        /// Read from and written to the Data column; WindowsFontImgWBG below uses its own column
        /// with the same rules.
        /// </summary>
        public byte[] Data;
        private bool _IsPositionTrained;
        private string _PositionFileName;
        private string _Description;
        private bool _IsStrokeSequence;
        private bool _IsPenPressure ;
        private bool _IsPenSpeed;
        private bool _IsCreatedImage;
        public byte []WindowsFontImgWBG;
        /// <summary>
        /// Falls back to 1 on DBNull, so a loaded symbol reports one stroke unless the column
        /// itself holds a value.
        /// </summary>
        private int _NoOfStroke;
        /// <summary>
        /// Neither this list nor SymbolImageList has a column in the mapping methods; both stay
        /// null after a load until assigned.
        /// </summary>
        private Audio[] _AudioList;
        private SymbolImage[] _SymbolImageList;

        /// <summary>
        /// The trained-data settings come in pairs of a bool flag and a file-name string. On DBNull
        /// the flag reads false and the string empty, so neither is null after a load.
        /// </summary>
        private string _PercentageFileName;
        private bool _IsPercentageTrained;
        private string _RespecterFileName;
        private bool _IsRespecterTrained;
        /// <summary>
        /// Kept as a string column, not a byte array; DBNull loads as an empty string.
        /// </summary>
        private string _PixelData;

        /// <summary>
        /// PositionPer, VelocityAvg and WidthAvg each repeat the flag-plus-file-name pattern.
        /// FillDataRow writes the file name before the flag for VelocityAvg and WidthAvg, which
        /// does not change the stored result.
        /// </summary>
        private bool _IsPositionPerTrained;
        private string _PositionPerFileName;

        private bool _IsVelocityAvgTrained;
        private string _VelocityAvgFileName;

        private bool _IsWidthAvgTrained;
        private string _WidthAvgFileName;

        private bool _IsCreatedImageFromFont;
        private bool _IsUploadImage;
        private string _WindowsFontData;

        private string _LineCountFileName;
        private bool _IsLineTrained;

        /// <summary>
        /// The five vertical positions below are plain ints read straight from their columns, 0 on
        /// DBNull; SetFromDataRow does not check their order or range.
        /// </summary>
        private int _ImagePositionY;
        private int _ZoneLowerY;
        private int _ZoneUpperY;
        private int _ZoneLowerUpY;
        private int _ZoneUpLowerY;
        /// <summary>
        /// Not mapped to any column; ZoneLineList stays null after a load.
        /// </summary>
        private ZoneLine [] _ZoneLineList;
        /// <summary>
        /// Falls back to false on DBNull, like the training flags.
        /// </summary>
        private bool _IsAddGuideLine;

        /// <summary>
        /// Each of these blobs is read only when its column is not DBNull, and each is always
        /// assigned back to its column in FillDataRow.
        /// </summary>
        public byte[] PositionData;
        public byte[] PercentData;
        public byte[] PositionPercentData;
        public byte[] RespecterData;
        public byte[] LineCountData;

        public byte[] HullAreaData;
        public byte[] WrittenAngleData;
        /// <summary>
        /// FillDataRow writes this field unchanged, so a Symbol made with the empty constructor
        /// writes 0, while a loaded one holds either the stored nonzero value or 108.
        /// </summary>
        public int FontSize;
        /// <summary>
        /// ZoneNameList and ZoneLineNameList have no column in either mapping method.
        /// </summary>
        public ZoneName1[] ZoneNameList;
        public ZoneLineName1[] ZoneLineNameList;
        public byte[] GuildLineData;
        /// <summary>
        /// Has no access modifier, so it is private. It is exposed through StandardDataList and,
        /// like _StandardPPTList, never mapped to a column.
        /// </summary>
        StandardData[] _StandardDataList;
        private StandardPPT[] _StandardPPTList;

        /// <summary>
        /// Raw bytes of the Audio column, unrelated to the Audio records in AudioList; Audiomp3 is
        /// a separate column handled the same way.
        /// </summary>
        public byte[] Audio;
        public byte[] Audiomp3;
        /// <summary>
        /// MainType is unboxed straight from the column, so declaration order fixes the stored
        /// numbers: Letter 0, Number 1, FractionChallenge 2. Reordering these names would change
        /// what stored rows mean.
        /// </summary>
        public enum SymbolType { Letter, Number, FractionChallenge }

        /// <summary>
        /// Zero-initialised, so a new Symbol starts as Letter, the same value a DBNull MainType
        /// column produces.
        /// </summary>
        private SymbolType _mainType;

        public int SymbolID
        {
            get { return _SymbolID; }
            set { _SymbolID = value; }
        }
        public string SymbolName
        {
            get { return _SymbolName; }
            set { _SymbolName = value; }
        }
        public int StandardID
        {
            get { return _StandardID; }
            set { _StandardID = value; }
        }
        public System.DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }
        public int CourseID
        {
            get { return _CourseID; }
            set { _CourseID = value; }
        }
        public bool IsAnimatedImage
        {
            get { return _IsAnimatedImage; }
            set { _IsAnimatedImage = value; }
        }

        public bool IsPositionTrained
        {
            get { return _IsPositionTrained; }
            set { _IsPositionTrained = value; }
        }
        public string PositionFileName
        {
            get { return _PositionFileName; }
            set { _PositionFileName = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public bool IsStrokeSequence
        {
            get { return _IsStrokeSequence; }
            set { _IsStrokeSequence = value; }
        }
        public bool IsPenPressure
        {
            get { return _IsPenPressure; }
            set { _IsPenPressure = value; }
        }
        public bool IsPenSpeed
        {
            get { return _IsPenSpeed; }
            set { _IsPenSpeed = value; }
        }
        public bool IsCreatedImage
        {
            get { return _IsCreatedImage; }
            set { _IsCreatedImage = value; }
        }

        /// <summary>
        /// Returns the stored array itself, so changes a caller makes to its elements are seen by
        /// this Symbol.
        /// </summary>
        public Audio[] AudioList
        {
            get { return _AudioList; }
            set { _AudioList = value; }
        }
        public SymbolImage[] SymbolImageList
        {
            get { return _SymbolImageList; }
            set { _SymbolImageList = value; }
        }
        public int NoOfStroke
        {
            get { return _NoOfStroke; }
            set { _NoOfStroke = value; }
        }

        public string PercentageFileName
        {
            get { return _PercentageFileName; }
            set { _PercentageFileName = value; }
        }
        public bool IsPercentageTrained
        {
            get { return _IsPercentageTrained; }
            set { _IsPercentageTrained = value; }
        }
        public string RespecterFileName
        {
            get { return _RespecterFileName; }
            set { _RespecterFileName = value; }
        }
        public bool IsRespecterTrained
        {
            get { return _IsRespecterTrained; }
            set { _IsRespecterTrained = value; }
        }
        public string PixelData
        {
            get { return _PixelData; }
            set { _PixelData = value; }
        }

        public bool IsPositionPerTrained
        {
            get { return _IsPositionPerTrained; }
            set { _IsPositionPerTrained = value; }
        }
        public string PositionPerFileName
        {
            get { return _PositionPerFileName; }
            set { _PositionPerFileName = value; }
        }

        public bool IsVelocityAvgTrained
        {
            get { return _IsVelocityAvgTrained; }
            set { _IsVelocityAvgTrained = value; }
        }
        public string VelocityAvgFileName
        {
            get { return _VelocityAvgFileName; }
            set { _VelocityAvgFileName = value; }
        }

        public bool IsWidthAvgTrained
        {
            get { return _IsWidthAvgTrained; }
            set { _IsWidthAvgTrained = value; }
        }
        public string WidthAvgFileName
        {
            get { return _WidthAvgFileName; }
            set { _WidthAvgFileName = value; }
        }

        public bool IsCreatedImageFromFont
        {
            get { return _IsCreatedImageFromFont; }
            set { _IsCreatedImageFromFont = value; }
        }

        public bool IsUploadImage
        {
            get { return _IsUploadImage; }
            set { _IsUploadImage = value; }
        }

        public string WindowsFontData
        {
            get { return _WindowsFontData; }
            set { _WindowsFontData = value; }
        }

        public string LineCountFileName
        {
            get { return _LineCountFileName; }
            set { _LineCountFileName = value; }
        }
        public bool IsLineTrained
        {
            get { return _IsLineTrained; }
            set { _IsLineTrained = value; }
        }

        public int ImagePositionY
        {
            get { return _ImagePositionY; }
            set { _ImagePositionY = value; }
        }

        public int ZoneLowerY
        {
            get { return _ZoneLowerY; }
            set { _ZoneLowerY = value; }
        }
        public int ZoneUpperY
        {
            get { return _ZoneUpperY; }
            set { _ZoneUpperY = value; }
        }
        public int ZoneLowerUpY
        {
            get { return _ZoneLowerUpY; }
            set { _ZoneLowerUpY = value; }
        }
        public int ZoneUpLowerY
        {
            get { return _ZoneUpLowerY; }
            set { _ZoneUpLowerY = value; }
        }
        public  ZoneLine[] ZoneLineList
        {
            get { return _ZoneLineList; }
            set { _ZoneLineList = value; }
        }
        public bool IsAddGuideLine
        {
            get { return _IsAddGuideLine; }
            set { _IsAddGuideLine = value; }
        }
        public  StandardData[] StandardDataList
        {
            get { return _StandardDataList; }
            set { _StandardDataList = value; }
        }
        /// <summary>
        /// Backed by _StandardPPTList despite the different name; not touched by the mapping
        /// methods.
        /// </summary>
        public StandardPPT[] SymbolPPTList
        {
            get { return _StandardPPTList; }
            set { _StandardPPTList = value; }
        }
        
        public SymbolType MainType
        {
            get { return _mainType; }
            set { _mainType = value; }
        }
        /// <summary>
        /// 500 is both the starting value for a new object and the fallback for a DBNull
        /// AnimatedDelay column.
        /// </summary>
        private int _AnimatedDelay = 500;

        /// <summary>
        /// No range check on set; FillDataRow writes whatever value is held.
        /// </summary>
        public int AnimatedDelay
        {
            get { return _AnimatedDelay; }
            set { _AnimatedDelay = value; }
        }
        /// <summary>
        /// Leaves fields at language defaults or initializers, which differ from the DBNull
        /// fallbacks of SetFromDataRow. NoOfStroke is 0 instead of 1, FontSize 0 instead of 108,
        /// IsAnimatedImage false instead of true, and CreatedDate DateTime.MinValue instead of the
        /// current time.
        /// </summary>
        public Symbol()
        {}

        /// <summary>
        /// The row's table must contain every column SetFromDataRow reads, or the indexer throws.
        /// Each non-DBNull value must also already be the exact type it is cast to, such as int for
        /// ID or byte[] for Data, or the unboxing throws InvalidCastException.
        /// </summary>
        public Symbol(DataRow dr)
        {
            this.SetFromDataRow(dr);
        }

        /// <summary>
        /// Fields are filled one column at a time, so an exception partway through leaves earlier
        /// fields set and later ones at their previous values.
        /// </summary>
        protected override void SetFromDataRow(System.Data.DataRow dr)
        {
            // The ID column feeds _SymbolID, exposed as SymbolID, and FillDataRow writes it back
            // to ID.
            if (dr["ID"] != System.DBNull.Value)
            {
                _SymbolID = (int)dr["ID"];
            }
            else
            {
                _SymbolID = 0;
            }
            // SymbolName, Description and the other string columns load as empty strings on DBNull
            // rather than null.
            if (dr["SymbolName"] != System.DBNull.Value)
            {
                _SymbolName = (string)dr["SymbolName"];
            }
            else
            {
                _SymbolName = "";
            }
            // If this method runs again on the same object, an old Data array stays in place when
            // the new row's Data column is DBNull, because blob columns have no else branch.
            if (dr["Data"] != System.DBNull.Value)
            {
                Data = (byte[])dr["Data"];
            }
            if (dr["WindowsFontImgWBG"] != System.DBNull.Value)
            {
                WindowsFontImgWBG = (byte [])dr["WindowsFontImgWBG"];
            }
            // StandardID and CourseID read 0 on DBNull, which is also the value of an unset int
            // field.
            if (dr["StandardID"] != System.DBNull.Value)
            {
                _StandardID = (int)dr["StandardID"];
            }
            else
            {
                _StandardID = 0;
            }
            // DateTime.Now is local time, so the fallback depends on the clock and time zone of
            // the process doing the load.
            if (dr["CreatedDate"] != System.DBNull.Value)
            {
                _CreatedDate = (System.DateTime)dr["CreatedDate"];
            }
            else
            {
                _CreatedDate = System.DateTime.Now;
            }
            if (dr["CourseID"] != System.DBNull.Value)
            {
                _CourseID = (int)dr["CourseID"];
            }
            else
            {
                _CourseID = 0;
            }
            if (dr["IsAnimatedImage"] != System.DBNull.Value)
            {
                _IsAnimatedImage = (bool) dr["IsAnimatedImage"];
            }
            else
            {
                _IsAnimatedImage = true;
            }

            // Audio and Audiomp3 are independent columns; one can hold data while the other is
            // DBNull.
            if (dr["Audio"] != System.DBNull.Value)
            {
                Audio = (byte[])dr["Audio"];
            }
            if (dr["Audiomp3"] != System.DBNull.Value)
            {
                Audiomp3 = (byte[])dr["Audiomp3"];
            }
            
            if (dr["IsPositionTrained"] != System.DBNull.Value)
            {
                _IsPositionTrained = (bool)dr["IsPositionTrained"];
            }
            else
            {
                _IsPositionTrained = false;
            }
            if (dr["PositionFileName"] != System.DBNull.Value)
            {
                _PositionFileName = (string)dr["PositionFileName"];
            }
            else
            {
                _PositionFileName = "";
            }
            if (dr["Description"] != System.DBNull.Value)
            {
                _Description = (string)dr["Description"];
            }
            else
            {
                _Description = "";
            }
            if (dr["IsStrokeSequence"] != System.DBNull.Value)
            {
                _IsStrokeSequence = (bool)dr["IsStrokeSequence"];
            }
            else
            {
                _IsStrokeSequence = false;
            }
            if (dr["IsPenPressure"] != System.DBNull.Value)
            {
                _IsPenPressure = (bool)dr["IsPenPressure"];
            }
            else
            {
                _IsPenPressure = false;
            }
            if (dr["IsPenSpeed"] != System.DBNull.Value)
            {
                _IsPenSpeed = (bool)dr["IsPenSpeed"];
            }
            else
            {
                _IsPenSpeed = false;
            }
            
            if (dr["IsCreatedImage"] != System.DBNull.Value)
            {
                _IsCreatedImage = (bool)dr["IsCreatedImage"];
            }
            else
            {
                _IsCreatedImage = false;
            }
            if (dr["NoOfStroke"] != System.DBNull.Value)
            {
                _NoOfStroke = (int)dr["NoOfStroke"];
            }
            else
            {
                _NoOfStroke =1;
            }
            if (dr["PercentageFileName"] != System.DBNull.Value)
            {
                _PercentageFileName = (string)dr["PercentageFileName"];
            }
            else
            {
                _PercentageFileName = "";
            }
            if (dr["IsPercentageTrained"] != System.DBNull.Value)
            {
                _IsPercentageTrained = (bool)dr["IsPercentageTrained"];
            }
            else
            {
                _IsPercentageTrained = false;
            }
            if (dr["RespecterFileName"] != System.DBNull.Value)
            {
                _RespecterFileName = (string)dr["RespecterFileName"];
            }
            else
            {
                _RespecterFileName = "";
            }
            if (dr["IsRespecterTrained"] != System.DBNull.Value)
            {
                _IsRespecterTrained = (bool)dr["IsRespecterTrained"];
            }
            else
            {
                _IsRespecterTrained = false;
            }
            if (dr["PixelData"] != System.DBNull.Value)
            {
                _PixelData = (string)dr["PixelData"];
            }
            else
            {
                _PixelData = "";
            }
            if (dr["IsPositionPerTrained"] != System.DBNull.Value)
            {
                _IsPositionPerTrained = (bool)dr["IsPositionPerTrained"];
            }
            else
            {
                _IsPositionPerTrained = false;
            }

            if (dr["PositionPerFileName"] != System.DBNull.Value)
            {
                _PositionPerFileName = (string)dr["PositionPerFileName"];
            }
            else
            {
                _PositionPerFileName = "";
            }

            if (dr["IsVelocityAvgTrained"] != System.DBNull.Value)
            {
                _IsVelocityAvgTrained = (bool)dr["IsVelocityAvgTrained"];
            }
            else
            {
                _IsVelocityAvgTrained = false;
            }

            if (dr["VelocityAvgFileName"] != System.DBNull.Value)
            {
                _VelocityAvgFileName = (string)dr["VelocityAvgFileName"];
            }
            else
            {
                _VelocityAvgFileName = "";
            }
            if (dr["IsWidthAvgTrained"] != System.DBNull.Value)
            {
                _IsWidthAvgTrained = (bool)dr["IsWidthAvgTrained"];
            }
            else
            {
                _IsWidthAvgTrained = false;
            }

            if (dr["WidthAvgFileName"] != System.DBNull.Value)
            {
                _WidthAvgFileName = (string)dr["WidthAvgFileName"];
            }
            else
            {
                _WidthAvgFileName = "";
            }

            if (dr["IsCreatedImageFromFont"] != System.DBNull.Value)
            {
                _IsCreatedImageFromFont = (bool)dr["IsCreatedImageFromFont"];
            }
            else
            {
                _IsCreatedImageFromFont = false;
            }

            if (dr["IsUploadImage"] != System.DBNull.Value)
            {
                _IsUploadImage = (bool)dr["IsUploadImage"];
            }
            else
            {
                _IsUploadImage = false;
            }

            if (dr["WindowsFontData"] != System.DBNull.Value)
            {
                _WindowsFontData = (string)dr["WindowsFontData"];
            }
            else
            {
                _WindowsFontData = "";
            }

            if (dr["LineCountFileName"] != System.DBNull.Value)
            {
                _LineCountFileName = (string)dr["LineCountFileName"];
            }
            else
            {
                _LineCountFileName = "";
            }
            if (dr["IsLineTrained"] != System.DBNull.Value)
            {
                _IsLineTrained = (bool)dr["IsLineTrained"];
            }
            else
            {
                _IsLineTrained = false;
            }

            if (dr["ImagePositionY"] != System.DBNull.Value)
            {
                _ImagePositionY = (int)dr["ImagePositionY"];
            }
            else
            {
                _ImagePositionY = 0;
            }

            if (dr["ZoneLowerY"] != System.DBNull.Value)
            {
                _ZoneLowerY = (int)dr["ZoneLowerY"];
            }
            else
            {
                _ZoneLowerY = 0;
            }
            if (dr["ZoneUpperY"] != System.DBNull.Value)
            {
                _ZoneUpperY = (int)dr["ZoneUpperY"];
            }
            else
            {
                _ZoneUpperY = 0;
            }
            if (dr["ZoneLowerUpY"] != System.DBNull.Value)
            {
                _ZoneLowerUpY = (int)dr["ZoneLowerUpY"];
            }
            else
            {
                _ZoneLowerUpY = 0;
            }
            if (dr["ZoneUpLowerY"] != System.DBNull.Value)
            {
                _ZoneUpLowerY = (int)dr["ZoneUpLowerY"];
            }
            else
            {
                _ZoneUpLowerY = 0;
            }


            if (dr["IsAddGuideLine"] != System.DBNull.Value)
            {
                _IsAddGuideLine = (bool)dr["IsAddGuideLine"];
            }
            else
            {
                _IsAddGuideLine = false;
            }

            if (dr["PositionData"] != System.DBNull.Value)
            {
                PositionData = (byte[])dr["PositionData"];
            }
            if (dr["PercentData"] != System.DBNull.Value)
            {
                PercentData = (byte[])dr["PercentData"];
            }
            if (dr["PositionPercentData"] != System.DBNull.Value)
            {
                PositionPercentData = (byte[])dr["PositionPercentData"];
            }
            if (dr["RespecterData"] != System.DBNull.Value)
            {
                RespecterData = (byte[])dr["RespecterData"];
            }
            if (dr["LineCountData"] != System.DBNull.Value)
            {
                LineCountData = (byte[])dr["LineCountData"];
            }
            if (dr["HullAreaData"] != System.DBNull.Value)
            {
                HullAreaData = (byte[])dr["HullAreaData"];
            }
            if (dr["WrittenAngleData"] != System.DBNull.Value)
            {
                WrittenAngleData = (byte[])dr["WrittenAngleData"];
            }
            if (dr["LessonImage"] != System.DBNull.Value)
            {
                LessonImage = (byte[])dr["LessonImage"];
            }
            if (dr["Feedback"] != System.DBNull.Value)
            {
                Feedback = (string)dr["Feedback"];
            }
            else
                Feedback = "";

            // Trace: a stored 72 loads as 72, while a stored 0 and a DBNull column both load as
            // 108. The inner cast assumes a non-DBNull value is a boxed int.
            if (dr["FontSize"] != System.DBNull.Value)
            {
                if (((int)dr["FontSize"]) != 0)
                {
                    FontSize = (int)dr["FontSize"];
                }
                else
                {
                    FontSize = 108;
                }
            }
            else
            {
                FontSize = 108;
            }
            if (dr["DrawSample"] != System.DBNull.Value)
            {
                DrawSample = (string)dr["DrawSample"];
            }
            else
                DrawSample = "";

            if (dr["GuildLineData"] != System.DBNull.Value)
            {
                GuildLineData = (byte[])dr["GuildLineData"];
            }
            
            
            // AnimatedImage is read independently of IsAnimatedImage, so a true flag with no image
            // data is allowed.
            if (dr["AnimatedImage"] != System.DBNull.Value)
            {
                AnimatedImage = (byte[])dr["AnimatedImage"];
            }
            // Any int is accepted, so a stored 7 loads as an unnamed SymbolType value rather than
            // failing; only DBNull maps to Letter.
            if (dr["MainType"] != System.DBNull.Value)
            {
                _mainType = (SymbolType)dr["MainType"];
            }
            else
            {
                _mainType = SymbolType.Letter;
            }
            // A stored 0 or negative delay is kept as it is; only DBNull is replaced by 500,
            // unlike FontSize, where 0 is replaced too.
            if (dr["AnimatedDelay"] != System.DBNull.Value)
            {
                _AnimatedDelay = (int)dr["AnimatedDelay"];
            }
            else
            {
                _AnimatedDelay = 500;
            }

        }

        /// <summary>
        /// Assigns the same columns SetFromDataRow reads, ID included, and nothing for the list
        /// properties. MainType and AnimatedDelay go through their properties and the rest through
        /// fields, which give the same values.
        /// </summary>
        protected override void FillDataRow(System.Data.DataRow dr)
        {
            
            dr["ID"] = _SymbolID;
            dr["SymbolName"] = _SymbolName;
            dr["Data"] = Data;
            dr["WindowsFontImgWBG"] = WindowsFontImgWBG;
            dr["StandardID"] = _StandardID;
            // Fallbacks chosen during loading are written back as real values. A row that had
            // DBNull here gets the load time, and the same holds for NoOfStroke 1, IsAnimatedImage
            // true and FontSize 108.
            dr["CreatedDate"] = _CreatedDate;
            dr["CourseID"] = _CourseID;
            dr["IsAnimatedImage"] = _IsAnimatedImage;

            dr["Audio"] = Audio;
            dr["Audiomp3"] = Audiomp3;
            
            // Flags and file names are written independently, so a true flag with an empty file
            // name is stored as it is; nothing here checks the pairs against each other.
            dr["IsPositionTrained"] = _IsPositionTrained;
            dr["PositionFileName"] = _PositionFileName;
            dr["Description"] = _Description;
            dr["IsStrokeSequence"] = _IsStrokeSequence;
            dr["IsPenPressure"] = _IsPenPressure;
            dr["IsPenSpeed"] = _IsPenSpeed;
            dr["IsCreatedImage"] = _IsCreatedImage;
            dr["NoOfStroke"] = _NoOfStroke;
            dr["PercentageFileName"] = _PercentageFileName;
            dr["IsPercentageTrained"] = _IsPercentageTrained;
            dr["RespecterFileName"] = _RespecterFileName;
            dr["IsRespecterTrained"] = _IsRespecterTrained;
            dr["PixelData"] = _PixelData;
            dr["IsPositionPerTrained"] = _IsPositionPerTrained;
            dr["PositionPerFileName"] = _PositionPerFileName;

            dr["VelocityAvgFileName"] = _VelocityAvgFileName;
            dr["IsVelocityAvgTrained"] = _IsVelocityAvgTrained;

            dr["WidthAvgFileName"] = _WidthAvgFileName;
            dr["IsWidthAvgTrained"] = _IsWidthAvgTrained;
            dr["IsCreatedImageFromFont"] = _IsCreatedImageFromFont;
            dr["IsUploadImage"] = _IsUploadImage;
            dr["WindowsFontData"] = _WindowsFontData;
            dr["LineCountFileName"] = _LineCountFileName;
            dr["IsLineTrained"] = _IsLineTrained;

            // Zone heights are written in the same order they were read, without any check against
            // ImagePositionY or each other.
            dr["ImagePositionY"] = _ImagePositionY;
            dr["ZoneLowerY"] = _ZoneLowerY;
            dr["ZoneUpperY"] = _ZoneUpperY;
            dr["ZoneLowerUpY"] = _ZoneLowerUpY;
            dr["ZoneUpLowerY"] = _ZoneUpLowerY;
            
            dr["IsAddGuideLine"] = _IsAddGuideLine;


            dr ["PositionData"]= PositionData;
            dr ["PercentData"]= PercentData;
            dr ["PositionPercentData"]=PositionPercentData;
            dr ["RespecterData"]=RespecterData;
            dr ["LineCountData"]=LineCountData;
            dr ["HullAreaData"]=HullAreaData;
            dr ["WrittenAngleData"]=WrittenAngleData;
            dr["LessonImage"] = LessonImage;
            // Feedback and DrawSample were turned from DBNull into empty strings on load, so they
            // are assigned back as empty strings.
            dr["Feedback"] = this.Feedback;
            dr["FontSize"] = FontSize;

            dr["DrawSample"] = DrawSample;
            dr["GuildLineData"] = GuildLineData;
            dr["AnimatedImage"] = AnimatedImage;
            dr["MainType"] = MainType;
            dr["AnimatedDelay"] = AnimatedDelay;
        }

    }
}
