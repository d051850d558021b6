/*
 * Defines plain mutable holders for stroke-validation results. StrokeValiParms collects per-stroke
 * measures and messages and owns a list of SegmentValiParms, one per segment, while Loop and
 * StrokeInterData carry loop-detection and intersection results. No class here computes anything:
 * callers fill public fields or property setters and read them back. Most measures come in pairs,
 * one named with Sm or Sample and one with Ev or Eval, so each value can be set beside its
 * counterpart. Match flags in StrokeValiParms begin true and message strings begin empty, so an
 * untouched instance reads as matching with nothing to report.
 */
namespace BririDor.EV
{
    using System.Collections;

    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Drawing;


    // this class is for storing all stroke realted validation paramets
    public class StrokeValiParms
    {
        #region Fields

        /// <summary>
        /// Arc types start Undefined. IsMatchStartEndPosition, IsArcAreaMatch, IsStrokeLengthMatch,
        /// IsEffectiveStrokeDirectionMacth, IsEuclidinaceDisMatchToStd and StartEndZonesCorrect all
        /// start true, the other bools start false, and the numbers start at zero.
        /// </summary>
        public Utils.ArcType ArcTypeInSample = Utils.ArcType.Undefined;
        public Utils.ArcType ArcTypeInEv = Utils.ArcType.Undefined;
        /// <summary>
        /// Backed by _startEndZone, which starts true, rather than by a field with a matching name.
        /// </summary>
        public bool IsMatchStartEndPosition
        {
            get { return _startEndZone; }
            set { _startEndZone = value; }
        }
        public bool IsArcAreaMatch = true;
        public bool IsStrokeLengthMatch
        {
            get { return _isStrokestrokeLengthMatch; }
            set { _isStrokestrokeLengthMatch = value; }
        }
        public bool IsLoopExistInSampleSt;
        public bool IsLoopExistInEvalSt;
        public bool IsArcExistsInSample;
        public bool IsArcExistsInEval;
        public double ArcAreaSM;
        public double ArcAreaEV;
        public double StandardLength;
        public double EvalLength;
        public Utils.DrawingZone StartPositionSm;
        public Utils.DrawingZone EndPositionSm;
        public Utils.DrawingZone StartPositionEv;
        public Utils.DrawingZone EndPositionEv;
        /// <summary>
        /// Starts as an empty list, not null, so entries can be added at once. It holds references
        /// to the SegmentValiParms objects added to it.
        /// </summary>
        public List<SegmentValiParms> SegmentsParamList = new List<SegmentValiParms>();
        /// <summary>
        /// Each message field starts as an empty string, so reading one before any assignment gives
        /// "" rather than null.
        /// </summary>
        public string SegmentCountMissMatchMsg = "";
        public string StrokeSlantMsg = "";
        public string StStartAtZoneBalMsg = "";
        public string StEndAtZoneBalMsg = "";
        public string ZoneBalMsg = "";
        public string RoundnessMsg = "";
        public bool IsEuclidinaceDisMatchToStd = true;
        public bool StartEndZonesCorrect = true;
        public string RetrasenMsg = "";
        public string DotMsg = "";
        /// <summary>
        /// The four retrace lists are untyped ArrayLists with no initializer. They stay null until
        /// assigned, and elements must be cast when read.
        /// </summary>
        public ArrayList RetraseListVerticalEv;
        public ArrayList RetraseListHorizontalEv;
        public ArrayList RetraseListVerticalSm;
        public ArrayList RetraseListHorizontalSm;
        public double SignTotalEval;
        public double SignTotalSam;
        public bool IsDot;

        private bool _startPosition = true;
        /// <summary>
        /// Backed by _startPosition, which starts true, despite the property name.
        /// </summary>
        public bool IsEffectiveStrokeDirectionMacth
        {
            get { return _startPosition; }
            set { _startPosition = value; }
        }

        private bool _startEndZone = true;
        private bool _isStrokestrokeLengthMatch = true;

        public double StrokeMaxPerpendularDisEv
        {
            get { return _strokeMaxPerpendularDisEv; }
            set { _strokeMaxPerpendularDisEv = value; }
        }

        public double StrokeMaxPerpendularDisSv
        {
            get { return _strokeMaxPerpendularDisSv; }
            set { _strokeMaxPerpendularDisSv = value; }
        }

        public Stroke.StrokeType StrokeTypeSm
        {
            get { return _strokeTypeSm; }
            set { _strokeTypeSm = value; }
        }

        public Stroke.StrokeType StrokeTypeEv
        {
            get { return _strokeTypeEv; }
            set { _strokeTypeEv = value; }
        }

        public int StrokeCountLoopSm
        {
            get { return _strokeLoopCountSm; }
            set { _strokeLoopCountSm = value; }
        }

        public int StrokeCountLoopEv
        {
            get { return _strokeLoopCountEv; }
            set { _strokeLoopCountEv = value; }
        }

        public int StrokeNo
        {
            get { return _strokeNo; }
            set { _strokeNo = value; }
        }

        #endregion

        #region Private Declaration

        /// <summary>
        /// Backing fields for the properties above. C# defaults give zero for the number, the loop
        /// counts and the distances, and the enum value zero for both stroke types.
        /// </summary>
        private int _strokeNo;
        private int _strokeLoopCountSm;
        private int _strokeLoopCountEv;
        private double _strokeMaxPerpendularDisEv;
        private double _strokeMaxPerpendularDisSv;
        private Stroke.StrokeType _strokeTypeSm;
        private Stroke.StrokeType _strokeTypeEv;
        #endregion
    }

    // this class is for storing all segment parameters 
    public class SegmentValiParms
    {


        #region Fields

        /// <summary>
        /// Per-segment counterpart of StrokeValiParms. Unlike the stroke flags,
        /// IsSegmentsLengthMatch and the loop and arc flags here start false, and only the arc
        /// types and the message strings have explicit defaults.
        /// </summary>
        public Utils.ArcType ArcTypeInSample = Utils.ArcType.Undefined;
        public Utils.ArcType ArcTypeInEv = Utils.ArcType.Undefined;

        public string MsgLengthVal = "";
        public string MsgLoop = "";       
        public string MsgArcExists = "";
        public string MsgStrokeMaxPerpendularDis = "";
        public string MsgArcAreaMismatch = "";
        public string ArcadesHeight = "";
        /// <summary>
        /// SegmentName has no initializer, so it is null, unlike the empty-string messages around
        /// it. ArcadesHeight is kept as a string, not a number.
        /// </summary>
        public string SegmentName;
        public double StandardLength;
        public double EvalLength;
        public Utils.DrawingZone StartZoneSm;
        public Utils.DrawingZone EndZoneSm;
        public Utils.DrawingZone StartZoneEv;
        public Utils.DrawingZone EndZoneEv;
        public bool IsSegmentsLengthMatch;
        public bool IsLoopExistInSampleSt;
        public bool IsLoopExistInEvalSt;
        public bool IsArcExistsInSample;
        public bool IsArcExistsInEval;
        public double StrokeMaxPerpendularDisEv;
        public double StrokeMaxPerpendularDisSm;
        public int StrokeCountLoopEv;
        public int StrokeCountLoopSm;
        /// <summary>
        /// Horizontal and vertical writing directions are separate enums, each stored for both the
        /// Sm and the Ev side.
        /// </summary>
        public Utils.WrttingDirectionH WrttingDirectionHSm;
        public Utils.WrttingDirectionH WrttingDirectionHEv;
        public Utils.WrttingDirectionV WrttingDirectionVSm;
        public Utils.WrttingDirectionV WrttingDirectionVEv;
        /// <summary>
        /// Type1 is the only segment-type field, with no Sm/Ev pair.
        /// </summary>
        public Segment.SegmentType Type1;
        public string LoopDirectionMsg = "";

        #endregion
    }

    // This is a class for returning the loop detect results ( loop filter)
    public class Loop
    {
        #region Field Members

        public PointF StartPoint;
        public PointF EndPoint;
        public float Width;
        public float Height;
        public List<PointF> PointsSet;
        public int StartIndex;
        public int EndIndex;

        #endregion

        #region Constructor

        /// <summary>
        /// Stores exactly the values it is given. PointsSet keeps the caller's list reference, so
        /// later changes to that list show through here. Nothing ties StartIndex and EndIndex to
        /// PointsSet or to each other.
        /// </summary>
        public Loop(PointF startPoint, PointF endPoint, float width, float height, List<PointF> pointsSet, int startIndex, int endIndex)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            Width = width;
            Height = height;
            PointsSet = pointsSet;
            StartIndex = startIndex;
            EndIndex = endIndex;
        }
        #endregion
    }

    // This is a class for returning the intersection results ( loop filter)
    public class StrokeInterData
    {
        #region Private Members

        private int _strokeNumber1;
        private int _strokeNumber2;
        /// <summary>
        /// The only constructor assigns the caller's lists over these initial empty lists and keeps
        /// those references, which may be null.
        /// </summary>
        private List<PointF> _InsecPoints1 = new List<PointF>(); 
        private List<PointF> _InsecPoints2 = new List<PointF>(); 
 
        #endregion

        #region Properties

        public int StrokeNumber1
        {
            get { return _strokeNumber1; }
            set { _strokeNumber1 = value; }
        }

        public int StrokeNumber2
        {
            get { return _strokeNumber2; }
            set { _strokeNumber2 = value; }
        }

        public List<PointF> InsecPoints1
        {
            get { return _InsecPoints1; }
            set { _InsecPoints1 = value; }
        }

        public List<PointF> InsecPoints2
        {
            get { return _InsecPoints2; }
            set { _InsecPoints2 = value; }
        }

        #endregion

        #region Constructors

        public StrokeInterData(int strokeNumber1, int strokeNumber2, List<PointF> InsecPoints1, List<PointF> InsecPoints2)
        {
            _strokeNumber1 = strokeNumber1;
            _strokeNumber2 = strokeNumber2;
            _InsecPoints1 = InsecPoints1;
            _InsecPoints2 = InsecPoints2;
        }

        #endregion
    }
}
