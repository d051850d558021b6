using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace BririDor.EV
{
    /// <summary>
    /// Geometry of handwritten strokes, the pixel-matrix text they are stored in, and the strokes
    /// and zone lines of the EV writing pad.
    /// A pixel matrix holds strokes split by '|', points by ';', each point "x,y,width,dist,dt":
    /// whole pad pixels, the pen width, the distance from the previous point and the milliseconds
    /// since it (both 0 on a stroke's first point).
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The cell of a 4 x 4 grid over a boundary rectangle; the name reads "Zone_column_row",
        /// both counted from 1 at the top left.
        /// </summary>
        public enum DrawingZone
        {
            Zone_1_1, Zone_2_1, Zone_3_1, Zone_4_1,
            Zone_1_2, Zone_2_2, Zone_3_2, Zone_4_2,
            Zone_1_3, Zone_2_3, Zone_3_3, Zone_4_3,
            Zone_1_4, Zone_2_4, Zone_3_4, Zone_4_4
        }

        public enum WrttingDirectionH { LeftToRight, RightToLeft }

        public enum WrttingDirectionV { TopToBottom, BottomToTop }

        /// <summary>
        /// Which way a stroke bows out from its chord, seen with the chord running downward:
        /// Rightward like ')', Leftward like '(', TwoArcs both ways like an 'S'.
        /// </summary>
        public enum ArcType { Undefined, Rightward, Leftward, TwoArcs }

        /// <summary>A side counts as bowed out beyond this distance from the chord (a straight stroke stays under 5).</summary>
        private const double ArcLimit = 5;

        #region Pad strokes

        /// <summary>Serialises the pad's strokes into a pixel matrix; strokes without points are left out.</summary>
        public static string PreparePointMatrix(DrawArea drawArea)
        {
            StringBuilder sb = new StringBuilder();
            foreach (PointMatrixStroke ms in drawArea.GraphicsList)
            {
                if (ms.pointArray.Count == 0)
                    continue;
                if (sb.Length > 0)
                    sb.Append('|');
                for (int i = 0; i < ms.pointArray.Count; i++)
                {
                    PointF p = (PointF)ms.pointArray[i];
                    int width = i < ms.LineWidthArray.Count ? (int)ms.LineWidthArray[i] : ms.PenWidth;
                    double dist = 0, dt = 0;
                    if (i > 0)
                    {
                        dist = GetLengthbetweenTwoPoints((PointF)ms.pointArray[i - 1], p);
                        if (i < ms.TimeStampArray.Count)
                            dt = ((DateTime)ms.TimeStampArray[i] - (DateTime)ms.TimeStampArray[i - 1]).TotalMilliseconds;
                        sb.Append(';');
                    }
                    sb.Append((int)Math.Round(p.X)).Append(',').Append((int)Math.Round(p.Y)).Append(',').Append(width).Append(',')
                        .Append(dist.ToString("0.##", CultureInfo.InvariantCulture)).Append(',').Append((int)Math.Round(dt));
                }
            }
            return sb.ToString();
        }

        /// <summary>Copies the strokes of one pad onto another, each stroke with its own lists.</summary>
        public static void CopyGraphicsObjects(DrawArea source, DrawArea target)
        {
            foreach (PointMatrixStroke ms in source.GraphicsList)
            {
                PointMatrixStroke copy = new PointMatrixStroke();
                copy.PenWidth = ms.PenWidth;
                copy.AddObject(new ArrayList(ms.pointArray), new ArrayList(ms.LineWidthArray), new ArrayList(ms.TimeStampArray));
                target.GraphicsList.Add(copy);
            }
            target.Invalidate();
        }

        /// <summary>
        /// For a finished stroke (isMouseUp) of 4 points or more, drops up to two points before the
        /// last one so the list holds 3n + 1 points, the layout DrawBeziers takes (start point, then
        /// two control points and an end point per curve). Works on the list itself.
        /// </summary>
        public static void SetBezier(bool isMouseUp, IList points)
        {
            if (!isMouseUp || points.Count < 4)
                return;
            for (int extra = (points.Count - 1) % 3; extra > 0; extra--)
                points.RemoveAt(points.Count - 2);
        }

        #endregion

        #region Zone lines

        /// <summary>
        /// Loads the symbol's zone lines of one image type into hLines (y values) and vLines (x
        /// values), as boxed doubles read from StartPoint "x,y", and shows them on the pad.
        /// </summary>
        public static void SetZonesFromDB(Symbol s, DrawArea drawArea, ArrayList hLines, ArrayList vLines, ZoneLine.ImageType1 imageType)
        {
            ZoneLineServices zls = new ZoneLineServices();
            foreach (ZoneLine zl in zls.GetAllZoneLine(s.SymbolID, ZoneLine.LineDirection.Horizontal))
                if (zl.ImageType == imageType)
                    hLines.Add(double.Parse(zl.StartPoint.Split(',')[1]));
            foreach (ZoneLine zl in zls.GetAllZoneLine(s.SymbolID, ZoneLine.LineDirection.Vertical))
                if (zl.ImageType == imageType)
                    vLines.Add(double.Parse(zl.StartPoint.Split(',')[0]));
            drawArea.Background.alHlZoneLine = hLines;
            drawArea.Background.alVlZoneLine = vLines;
            drawArea.Invalidate();
        }

        /// <summary>Same lines as SetZonesFromDB, giving their "R,G,B" colours.</summary>
        public static void SetZonesColorFromDB(Symbol s, DrawArea drawArea, ArrayList hColors, ArrayList vColors, ZoneLine.ImageType1 imageType)
        {
            ZoneLineServices zls = new ZoneLineServices();
            foreach (ZoneLine zl in zls.GetAllZoneLine(s.SymbolID, ZoneLine.LineDirection.Horizontal))
                if (zl.ImageType == imageType)
                    hColors.Add(zl.LineColor);
            foreach (ZoneLine zl in zls.GetAllZoneLine(s.SymbolID, ZoneLine.LineDirection.Vertical))
                if (zl.ImageType == imageType)
                    vColors.Add(zl.LineColor);
            drawArea.Background.alHlZoneLineColor = hColors;
            drawArea.Background.alVlZoneLineColor = vColors;
            drawArea.Invalidate();
        }

        /// <summary>Moves the line named "Horizontal Line-n" to y = pos, or "Vertical Line-n" to x = pos.</summary>
        public static void SetZones(int pos, DrawArea drawArea, string lineName)
        {
            ArrayList lines = lineName.StartsWith("Horizontal") ? drawArea.Background.alHlZoneLine : drawArea.Background.alVlZoneLine;
            int n = int.Parse(lineName.Split('-')[1]) - 1;
            if (lines != null && n < lines.Count)
                lines[n] = (double)pos;
        }

        /// <summary>Gives the named line an "R,G,B" colour; lines not coloured yet are black.</summary>
        public static void SetZonesColor(string rgb, DrawArea drawArea, string lineName)
        {
            DrawBackground bg = drawArea.Background;
            bool horizontal = lineName.StartsWith("Horizontal");
            ArrayList lines = horizontal ? bg.alHlZoneLine : bg.alVlZoneLine;
            ArrayList colors = horizontal ? bg.alHlZoneLineColor : bg.alVlZoneLineColor;
            if (lines == null)
                return;
            if (colors == null || colors.Count != lines.Count)
            {
                colors = new ArrayList();
                foreach (object line in lines)
                    colors.Add("0,0,0");
                if (horizontal)
                    bg.alHlZoneLineColor = colors;
                else
                    bg.alVlZoneLineColor = colors;
            }
            int n = int.Parse(lineName.Split('-')[1]) - 1;
            if (n < colors.Count)
                colors[n] = rgb;
        }

        /// <summary>Spreads rows horizontal and cols vertical black lines evenly over the pad and shows them.</summary>
        public static void CalculateXYPositionLine(DrawArea drawArea, ArrayList hLines, ArrayList vLines, ArrayList hColors, ArrayList vColors, int rows, int cols)
        {
            hLines.Clear();
            vLines.Clear();
            hColors.Clear();
            vColors.Clear();
            for (int i = 1; i <= rows; i++)
            {
                hLines.Add((double)(i * drawArea.Height / (rows + 1)));
                hColors.Add("0,0,0");
            }
            for (int i = 1; i <= cols; i++)
            {
                vLines.Add((double)(i * drawArea.Width / (cols + 1)));
                vColors.Add("0,0,0");
            }
            drawArea.Background.alHlZoneLine = hLines;
            drawArea.Background.alVlZoneLine = vLines;
            drawArea.Background.alHlZoneLineColor = hColors;
            drawArea.Background.alVlZoneLineColor = vColors;
            drawArea.Invalidate();
        }

        #endregion

        #region Geometry

        public static double GetLengthbetweenTwoPoints(PointF p1, PointF p2)
        {
            double dx = p2.X - p1.X, dy = p2.Y - p1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static float GetDistanceBetweenPoints(PointF p1, PointF p2)
        {
            return (float)GetLengthbetweenTwoPoints(p1, p2);
        }

        /// <summary>Length of the polyline through the points.</summary>
        public static double GetLentghOfLine(List<PointF> points)
        {
            double length = 0;
            for (int i = 1; i < points.Count; i++)
                length += GetLengthbetweenTwoPoints(points[i - 1], points[i]);
            return length;
        }

        public static double CalculateLineLengh(List<PointF> points)
        {
            return GetLentghOfLine(points);
        }

        /// <summary>
        /// From the first to the last point; a stroke running (nearly) across the axis counts as
        /// going forward, and one ending near where it began takes the way it set off.
        /// </summary>
        public static WrttingDirectionH CalculateStrokeDirectionPointListH(List<PointF> points)
        {
            return Net(points, true) >= 0 ? WrttingDirectionH.LeftToRight : WrttingDirectionH.RightToLeft;
        }

        public static WrttingDirectionV CalculateStrokeDirectionPointListV(List<PointF> points)
        {
            return Net(points, false) >= 0 ? WrttingDirectionV.TopToBottom : WrttingDirectionV.BottomToTop;
        }

        private static float Net(List<PointF> points, bool x)
        {
            if (points.Count == 0)
                return 0;
            PointF first = points[0], last = points[points.Count - 1];
            if (GetLengthbetweenTwoPoints(first, last) < 0.1 * GetLentghOfLine(points))
                last = points.Find(p => GetLengthbetweenTwoPoints(first, p) >= 3);
            float along = x ? last.X - first.X : last.Y - first.Y, across = x ? last.Y - first.Y : last.X - first.X;
            return Math.Abs(along) * 10 < Math.Abs(across) ? 0 : along;
        }

        public static RectangleF GetBoundaryRectangle(List<PointF> points)
        {
            if (points.Count == 0)
                return RectangleF.Empty;
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (PointF p in points)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            return RectangleF.FromLTRB(minX, minY, maxX, maxY);
        }

        public static RectangleF GetBoundaryRectangle(List<NumberLogic.Stroke> strokes)
        {
            List<PointF> points = new List<PointF>();
            foreach (NumberLogic.Stroke s in strokes)
                points.AddRange(s.pointSet);
            return GetBoundaryRectangle(points);
        }

        /// <summary>The grid cell of the point; points outside the rectangle take the nearest cell.</summary>
        public static DrawingZone GetZone(PointF p, RectangleF r)
        {
            int col = r.Width > 0 ? (int)((p.X - r.X) / r.Width * 4) : 0;
            int row = r.Height > 0 ? (int)((p.Y - r.Y) / r.Height * 4) : 0;
            return (DrawingZone)(Math.Min(Math.Max(row, 0), 3) * 4 + Math.Min(Math.Max(col, 0), 3));
        }

        /// <summary>Largest distance of a point from the chord joining the first and last points.</summary>
        public static double CheckForStraightLine(List<PointF> points)
        {
            double max = 0;
            foreach (PointF p in points)
                max = Math.Max(max, Math.Abs(DistanceFromChord(points, p)));
            return max;
        }

        /// <summary>
        /// Signed distance from the chord: positive to the right of the direction of travel (screen
        /// y grows downward). A closed chord gives the distance from the first point.
        /// </summary>
        private static double DistanceFromChord(List<PointF> points, PointF p)
        {
            PointF a = points[0], b = points[points.Count - 1];
            double length = GetLengthbetweenTwoPoints(a, b);
            if (length == 0)
                return GetLengthbetweenTwoPoints(a, p);
            return ((b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X)) / length;
        }

        /// <summary>True when the points bow out from their chord, on one side (Rightward, Leftward) or both (TwoArcs).</summary>
        public static bool CheckRightwardOrLeftWordArc1(List<PointF> points, out ArcType arcType)
        {
            arcType = ArcType.Undefined;
            double right = 0, left = 0;
            if (points.Count < 3 || points[0] == points[points.Count - 1])
                return false;
            // To the right of a downward travel lies the screen's left.
            PointF a = points[0], b = points[points.Count - 1];
            double toLeft = b.Y > a.Y || (b.Y == a.Y && b.X > a.X) ? 1 : -1;
            foreach (PointF p in points)
            {
                double d = DistanceFromChord(points, p) * toLeft;
                left = Math.Max(left, d);
                right = Math.Max(right, -d);
            }
            if (right > ArcLimit && left > ArcLimit)
                arcType = ArcType.TwoArcs;
            else if (right > ArcLimit)
                arcType = ArcType.Rightward;
            else if (left > ArcLimit)
                arcType = ArcType.Leftward;
            return arcType != ArcType.Undefined;
        }

        /// <summary>
        /// Splits a stroke at its corners (where the writing turns by more than 60 degrees over three
        /// points on either side). Neighbouring segments share the corner point. Segments are
        /// numbered from segNumberOffset + 1 and named "strokeNo-number"; their Start/EndIndex count
        /// from startIndexOffset.
        /// </summary>
        public static List<Segment> GetSegmentsOfStroke(List<PointF> points, int strokeNo, Symbol sym, int startIndexOffset, int segNumberOffset, Color color)
        {
            const int w = 3;
            List<Segment> segments = new List<Segment>();
            if (points.Count == 0)
                return segments;
            List<int> ends = new List<int>();
            for (int i = w; i < points.Count - w; i++)
            {
                double turn = Turn(points, i, w);
                if (turn > 60 && turn >= Turn(points, i - 1, w) && turn > Turn(points, i + 1, w)
                    && i - (ends.Count > 0 ? ends[ends.Count - 1] : 0) >= w)
                    ends.Add(i);
            }
            ends.Add(points.Count - 1);
            int start = 0;
            foreach (int end in ends)
            {
                List<PointF> part = points.GetRange(start, end - start + 1);
                int number = segNumberOffset + segments.Count + 1;
                RectangleF r = GetBoundaryRectangle(part);
                segments.Add(new Segment(number, GetLentghOfLine(part), CalculateStrokeDirectionPointListH(part),
                    CalculateStrokeDirectionPointListV(part), GetZone(part[0], r), GetZone(part[part.Count - 1], r), part,
                    strokeNo + "-" + number, color, startIndexOffset + start, startIndexOffset + end));
                start = end;
            }
            return segments;
        }

        /// <summary>Angle in degrees between the moves into and out of point i, w points each way (0 on a straight run).</summary>
        private static double Turn(List<PointF> points, int i, int w)
        {
            if (i - w < 0 || i + w >= points.Count)
                return 0;
            double a1 = Math.Atan2(points[i].Y - points[i - w].Y, points[i].X - points[i - w].X);
            double a2 = Math.Atan2(points[i + w].Y - points[i].Y, points[i + w].X - points[i].X);
            if (points[i] == points[i - w] || points[i] == points[i + w])
                return 0;
            double d = Math.Abs(a2 - a1) * 180 / Math.PI;
            return d > 180 ? 360 - d : d;
        }

        /// <summary>
        /// Horizontal and vertical turning points (indices where the x or y movement changes sign)
        /// and the angle in degrees of every move.
        /// </summary>
        public static void CheckXYDirection(List<PointF> points, out ArrayList dirChangesH, out ArrayList dirChangesV, out ArrayList angles)
        {
            dirChangesH = new ArrayList();
            dirChangesV = new ArrayList();
            angles = new ArrayList();
            int lastX = 0, lastY = 0;
            for (int i = 1; i < points.Count; i++)
            {
                float dx = points[i].X - points[i - 1].X, dy = points[i].Y - points[i - 1].Y;
                if (dx == 0 && dy == 0)
                    continue;
                angles.Add(Math.Atan2(dy, dx) * 180 / Math.PI);
                int sx = Math.Sign(dx), sy = Math.Sign(dy);
                if (sx != 0 && lastX != 0 && sx != lastX)
                    dirChangesH.Add(i);
                if (sy != 0 && lastY != 0 && sy != lastY)
                    dirChangesV.Add(i);
                if (sx != 0)
                    lastX = sx;
                if (sy != 0)
                    lastY = sy;
            }
        }

        /// <summary>
        /// Sum of absolute differences after the second array is resampled (linearly) to the first
        /// one's length, so arrays of different lengths compare by shape.
        /// </summary>
        public static float ArrayDistanceFunction(float[] a, float[] b)
        {
            float sum = 0;
            for (int i = 0; i < a.Length; i++)
            {
                if (b.Length == 0)
                {
                    sum += Math.Abs(a[i]);
                    continue;
                }
                double pos = a.Length == 1 ? 0 : i * (b.Length - 1) / (double)(a.Length - 1);
                int k = (int)pos;
                double value = k + 1 < b.Length ? b[k] + (b[k + 1] - b[k]) * (pos - k) : b[k];
                sum += (float)Math.Abs(a[i] - value);
            }
            return sum;
        }

        #endregion

        #region Pixel matrix

        /// <summary>The points of one stroke's text; empty entries are skipped.</summary>
        internal static List<string[]> Fields(string stroke)
        {
            List<string[]> fields = new List<string[]>();
            foreach (string point in stroke.Split(';'))
                if (point != "")
                    fields.Add(point.Split(','));
            return fields;
        }

        public static List<PointF> GetPointListFromPixelMatrix(string pixelMatrix)
        {
            List<PointF> points = new List<PointF>();
            foreach (string stroke in pixelMatrix.Split('|'))
                points.AddRange(GetPointList(stroke, new List<double>(), new List<double>()));
            return points;
        }

        public static int GetPointListLength(string stroke)
        {
            return Fields(stroke).Count;
        }

        /// <summary>The length of the stroke's line.</summary>
        public static double CalculateLineWidth(string stroke)
        {
            return GetLentghOfLine(GetPointList(stroke, new List<double>(), new List<double>()));
        }

        public static WrttingDirectionH CalculateStrokeDirectionH(string stroke)
        {
            return CalculateStrokeDirectionPointListH(GetPointList(stroke, new List<double>(), new List<double>()));
        }

        public static WrttingDirectionV CalculateStrokeDirectionV(string stroke)
        {
            return CalculateStrokeDirectionPointListV(GetPointList(stroke, new List<double>(), new List<double>()));
        }

        public static PointF GetFirstPoint(string stroke)
        {
            List<PointF> points = GetPointList(stroke, new List<double>(), new List<double>());
            return points.Count > 0 ? points[0] : PointF.Empty;
        }

        public static PointF GetLastPoint(string stroke)
        {
            List<PointF> points = GetPointList(stroke, new List<double>(), new List<double>());
            return points.Count > 0 ? points[points.Count - 1] : PointF.Empty;
        }

        /// <summary>
        /// The stroke's points; velocityX and velocityY get, per point, the x and y movement from
        /// the previous point divided by its milliseconds (the plain movement when no time is
        /// stored), 0 for the first point.
        /// </summary>
        public static List<PointF> GetPointList(string stroke, List<double> velocityX, List<double> velocityY)
        {
            List<PointF> points = new List<PointF>();
            foreach (string[] f in Fields(stroke))
            {
                PointF p = new PointF(float.Parse(f[0]), float.Parse(f[1]));
                double dx = 0, dy = 0, dt = 0;
                if (points.Count > 0)
                {
                    dx = p.X - points[points.Count - 1].X;
                    dy = p.Y - points[points.Count - 1].Y;
                }
                if (f.Length > 4)
                    double.TryParse(f[4], NumberStyles.Float, CultureInfo.InvariantCulture, out dt);
                velocityX.Add(dt > 0 ? dx / dt : dx);
                velocityY.Add(dt > 0 ? dy / dt : dy);
                points.Add(p);
            }
            return points;
        }

        #endregion
    }
}
