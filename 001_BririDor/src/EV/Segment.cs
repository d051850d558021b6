using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace BririDor.EV
{
    /// <summary>
    /// A segment of a handwritten stroke
    /// </summary>
    public class Segment
    {
        public enum SegmentType
        {
            Stroke = 1, Arc = 2, Loop = 3, Incoming_Antenna = 4, Outgoing_Antenna = 5, Retrase = 6, Undefined = 7
        }
        public Color SegmentColor = Color.Blue;
        public double StrokeMaxPerpendularDis = 0;
       
        public List<Loop> Loops = new List<Loop>();
        public List<PointF> NonLoopPoint;
        public int LoopsCount = 0;
        public bool ArcExists;
        public Utils.ArcType ArcType = Utils.ArcType.Undefined;
        public string SegmentName;
        private SegmentType _type1 = SegmentType.Undefined;// 1=Stroke 2= Arc 3=Loop 4=IncomingAntenna 5=OutgoingAnteena 6= Retrace
        public SegmentType Type1
        {
            get { return _type1; }
            set { _type1 = value; }
        }        
        public Loop Loop1;        
        public double AreaOfArc;
        private int _number;
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        private double _length;
        public double Length
        {
            get { return _length; }
            set { _length = value; }
        }
        private Utils.WrttingDirectionH _WrttingDirectionH;
        public Utils.WrttingDirectionH WrttingDirectionH
        {
            get { return _WrttingDirectionH; }
            set { _WrttingDirectionH = value; }
        }
        private Utils.WrttingDirectionV _WrttingDirectionV;
        public Utils.WrttingDirectionV WrttingDirectionV
        {
            get { return _WrttingDirectionV; }
            set { _WrttingDirectionV = value; }
        }        
        private Utils.DrawingZone _startPointZone;
        public Utils.DrawingZone StartPointZone
        {
            get { return _startPointZone; }
            set { _startPointZone = value; }
        }
        private Utils.DrawingZone _endPointZone;
        public Utils.DrawingZone EndPointZone
        {
            get { return _endPointZone; }
            set { _endPointZone = value; }
        }
        private List<PointF> _pointSet;
        public List<PointF> PointSet
        {
            get { return _pointSet; }
            set { _pointSet = value; }
        }        
        public int StartIndex;
        public int EndIndex;
        

        public float StrokeTension = 0.5f;
        /// <summary>
        /// Initialize an empty segment
        /// </summary>
        public Segment()
        {
        }
        /// <summary>
        /// Initialize a segment with the segment number, its length, writing direction, drawing zone the start and endpoints lie in, and the set of points in a segment
        /// </summary>
        /// <param name="SegmentNumber">Segment number</param>
        /// <param name="length">Segment length</param>
        /// <param name="wrttingDirectionH">Segment horizontal direction</param>
        /// <param name="wrttingDirectionV">Segment vertical direction</param>
        /// <param name="startPointZone">Start point horizontal and vertical zone</param>
        /// <param name="endPointZone">End point horizontal and vertical zone</param>
        /// <param name="pointSet">Segment Point Set</param>
        public Segment(int SegmentNumber, double length, Utils.WrttingDirectionH wrttingDirectionH, Utils.WrttingDirectionV wrttingDirectionV,
            Utils.DrawingZone startPointZone, Utils.DrawingZone endPointZone, List<PointF> pointSet, string segmentName, Color color, int startIndex, int endIndex)
        {
            this._number = SegmentNumber;
            this._length = length;
            this._WrttingDirectionH = wrttingDirectionH;
            this._startPointZone = startPointZone;
            this._endPointZone = endPointZone;
            this._pointSet = pointSet;
            this._WrttingDirectionV = wrttingDirectionV;
            this.SegmentName = segmentName;
            this.SegmentColor = color;
            this.StartIndex = startIndex;
            this.EndIndex = endIndex;
            // All fields must be set before Init, since it reads the point set and the type.
            Init();
        }
        /// <summary>
        /// Initialize a segment with the segment number, its length, writing direction, drawing zone the start and endpoints lie in, and the set of points in a segment
        /// </summary>
        /// <param name="number">Segment number</param>
        /// <param name="length">Segment length</param>
        /// <param name="wrttingDirectionH">Segment horizontal direction</param>
        /// <param name="wrttingDirectionV">Segment vertical direction</param>
        /// <param name="startPointZone">Start point horizontal and vertical zone</param>
        /// <param name="endPointZone">End point horizontal and vertical zone</param>
        /// <param name="pointSet">Segment Point Set</param>
        public Segment(int number, double length, Utils.WrttingDirectionH wrttingDirectionH, Utils.WrttingDirectionV wrttingDirectionV,
            Utils.DrawingZone startPointZone, Utils.DrawingZone endPointZone, List<PointF> pointSet, string segmentName, SegmentType Type,int startIndex,int endIndex)
        {
            this._number = number;
            this._length = length;
            this._WrttingDirectionH = wrttingDirectionH;
            this._startPointZone = startPointZone;
            this._endPointZone = endPointZone;
            this._pointSet = pointSet;
            this._WrttingDirectionV = wrttingDirectionV;
            this.SegmentName = segmentName;
            this.StartIndex = startIndex;
            this.EndIndex = endIndex;
            // The type is set before Init so that a loop, antenna or retrace type given here is
            // kept and not reclassified.
            this._type1 = Type;
            Init();
        }
        /// <summary>
        /// Draw the segment on the graphics
        /// </summary>
        /// <param name="g">Graphics to use</param>
        /// <param name="segmentnumber">Segment number, string type</param>
        public void Draw(Graphics g, string segmentnumber)
        {

            // The quality modes are set on the caller's Graphics and stay in effect for anything
            // it draws afterwards.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;           
            Pen blackPen = new Pen(SegmentColor, 4);
            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            blackPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            blackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            blackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            // With no points there is nothing to draw, so the curve call is skipped.
            if (_pointSet.Count > 0)
            {
                int length = this._pointSet.Count;
                PointF[] temp = new PointF[this._pointSet.Count];
                // The point list is handed to Utils.SetBezier before it is copied, so the array
                // drawn reflects whatever SetBezier leaves in the list.
                Utils.SetBezier(true, _pointSet);
                temp = _pointSet.ToArray();
                // DrawBeziers needs a start point plus three points per curve (4, 7, 10 and so
                // on), so the list must have such a count here.
                g.DrawBeziers(blackPen, temp);
            }
        }
        /// <summary>
        /// Find the midpoint in the points list
        /// </summary>
        /// <param name="list">List of points</param>
        /// <returns>Point in the middle of the point lists</returns>
        private PointF GetMidPoint(List<PointF> list)
        {
            // For an even count this picks the later of the two middle points: 4 points give index
            // 2. An empty list throws.
            int midIndex = list.Count / 2;
            return list[midIndex];
        }
        #region 
        /// <summary>
        /// Draw the segment on the graphics
        /// </summary>
        /// <param name="g">Graphics to use</param>
        public void Draw(Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;            
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            Pen blackPen = new Pen( SegmentColor, 4);
            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            blackPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            blackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            blackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            if (_pointSet.Count > 0)
            {
                // Same steps as the other Draw overload, but without the segment number.
                Utils.SetBezier(true, _pointSet);
                PointF[] temp= new PointF[_pointSet.Count];
                temp = _pointSet.ToArray();
                g.DrawBeziers(blackPen, temp);
            }
        }

        /// <summary>
        /// Measures the Stroke type
        /// </summary>
        private void Init()
        {
            // Types fixed elsewhere (loop, antennas, retrace) keep their type and get no
            // straightness or arc measures.
            if (Type1 == SegmentType.Loop || Type1 == SegmentType.Incoming_Antenna || Type1 == SegmentType.Outgoing_Antenna || Type1 == SegmentType.Retrase)
                return;
            // The maximum perpendicular distance of the points decides the class: below 5 it is a
            // stroke, above 15 it may be an arc.
            StrokeMaxPerpendularDis =Utils.CheckForStraightLine(_pointSet);
            //if Max Perpendicular Distance is less than 5, It is a Stroke
            if (StrokeMaxPerpendularDis < 5)
            {
                Type1 = SegmentType.Stroke;//Stroke
            }
            //if it is not a Stroke it could possibly be an arc or an unrecognized segment
            if (StrokeMaxPerpendularDis > 15)
            {
                // ArcType is only filled when the distance exceeds 15; otherwise it stays
                // Undefined.
                ArcExists = Utils.CheckRightwardOrLeftWordArc1(this._pointSet, out ArcType);
                //if no arc is found, the segment is regarded as unrecognized
                if (ArcExists)
                {
                    Type1 = SegmentType.Arc;//Arc                
                    // The area is only set for recognised arcs and stays 0 for other segments.
                    AreaOfArc =ECManager.CalArea1(_pointSet);
                }
            }
        }
        #endregion
        public bool HitTest(PointF pt)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                // The hit area follows straight lines between the points, not the drawn Bezier
                // curve.
                gp.AddLines(_pointSet.ToArray());
                // The 4-pixel pen matches the drawn line width, so a click on the visible line
                // counts as a hit.
                Pen p = new Pen(Color.Black, 4);
                return gp.IsOutlineVisible(pt, p);
            }
        }

    }
}
