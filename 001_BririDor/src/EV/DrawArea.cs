using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BririDor.SYBEZO;

namespace BririDor.EV
{
    /// <summary>
    /// The handwriting pad of the EV forms (150 x 180 pixels in use). The mouse writes strokes as
    /// PointMatrixStroke objects (point, pen width and time per point) into GraphicsList. Over
    /// them it draws its background (image, beige, zone lines), the analysed strokes' segments,
    /// segment and crossing marks, guide arrows and a dotted path. With IsHitTest the mouse reads
    /// segments, crossings and marks instead of writing.
    /// </summary>
    public class DrawArea : Control
    {
        public delegate void MouseUp1(object sender, EventArgs e);
        public delegate void SegmentName(object sender, MouseEventArgs e);
        public delegate void StrokeIntercept(object sender, MouseEventArgs e);
        public delegate void SplitDone(object sender, MouseEventArgs e);
        public event MouseUp1 MouseUpEvent;
        public event SegmentName SegmentNameEvent;
        public event StrokeIntercept StrokeInterceptEvent;
        public event SplitDone SplitDoneEvent;

        public ArrayList GraphicsList = new ArrayList();
        /// <summary>Frames of the writing, taken while IsCaptureAnimation is set.</summary>
        public List<Image> imageList = new List<Image>();
        public List<CircleMark> MarkCircleList = new List<CircleMark>();
        public List<CirclIntercept> IntereptCircleList = new List<CirclIntercept>();
        public List<GuideArrow> GuideArrowList = new List<GuideArrow>();
        public List<Stroke> StrokeListEv = new List<Stroke>();
        public List<Stroke> StrokeListSm = new List<Stroke>();
        public List<int> IncorrectStrokeIDList = new List<int>();
        /// <summary>The crossing mark last clicked.</summary>
        public CirclIntercept StrokeInterceptData;
        public bool StrokeInterceptDataEvantFired;
        public bool IsCaptureAnimation;
        public bool IsDisableDraw;
        public bool IsDrawString;
        public bool IsDrawStringOutLine;
        public bool IsHitTest;
        public bool IsMoveDrawCircle;
        public bool IsValidationFail;
        public bool IsDrawDotsPath;
        public string CurSegmentName = "";
        public string FontType = "";
        public string Character = "";
        public string SymbolName = "";
        public int PenWidth = 4;
        /// <summary>Milliseconds between the strokes DrawAnimated adds.</summary>
        public int mytimerInterval = 500;
        /// <summary>The picture last painted; cleared, it is made again on the next paint.</summary>
        public Bitmap MyBmp;
        /// <summary>How NumberTracing maps stored points onto this pad: point * Scale + Scaleoffset.</summary>
        public new float Scale = 1;
        public float Scaleoffset = 0;

        internal DrawBackground Background = new DrawBackground();
        private PointMatrixStroke current;
        private CircleMark dragged;
        private List<PointF> dotsPath = new List<PointF>();
        private Queue<PointMatrixStroke> animation = new Queue<PointMatrixStroke>();
        private Timer animationTimer = new Timer();
        /// <summary>While capturing, a frame is taken every this many points and at the end of each stroke.</summary>
        private const int CaptureEvery = 10;

        public DrawArea()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            animationTimer.Tick += delegate
            {
                if (animation.Count > 0)
                    GraphicsList.Add(animation.Dequeue());
                else
                    animationTimer.Stop();
                Invalidate();
            };
        }

        #region Background

        public void SetBackgroundSize(int width, int height)
        {
            Background.Width = width;
            Background.Height = height;
        }

        public void SetBackground(int x, int y, int width, int height, Image image)
        {
            Background.X = x;
            Background.Y = y;
            Background.Width = width;
            Background.Height = height;
            Background.image = image;
            Background.IsDrawBackground = true;
            Invalidate();
        }

        /// <summary>Beige paper, shown while there is no reference image.</summary>
        public void SetBackground1(bool isBeige)
        {
            Background.IsDrawBeigeBackground = isBeige;
            Invalidate();
        }

        public void SetBackgroundZone(bool isDrawZone)
        {
            Background.IsDrawZone = isDrawZone;
        }

        public void ClearBackground()
        {
            Background.IsDrawBackground = false;
            ClearBackgroundImage();
        }

        public void ClearBackgroundImage()
        {
            Background.image = null;
            Invalidate();
        }

        public void ClearZoneLine()
        {
            Background.alHlZoneLine = null;
            Background.alVlZoneLine = null;
            Background.alHlZoneLineColor = null;
            Background.alVlZoneLineColor = null;
            Invalidate();
        }

        #endregion

        #region Strokes

        public void SetPenWidth(int width)
        {
            PenWidth = width;
        }

        public void UndoAll()
        {
            animationTimer.Stop();
            animation.Clear();
            GraphicsList.Clear();
            // The frames of the strokes cleared go with them.
            imageList.Clear();
            Invalidate();
        }

        public void Undo()
        {
            if (GraphicsList.Count > 0)
                GraphicsList.RemoveAt(GraphicsList.Count - 1);
            Invalidate();
        }

        /// <summary>The strokes (and with withBackground the background) on white, width x height.</summary>
        public Image CreateAImage(bool withBackground, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                if (withBackground)
                    Background.Draw(g);
                foreach (PointMatrixStroke ms in GraphicsList)
                    ms.Draw(g, ms != current);
            }
            return bmp;
        }

        /// <summary>Adds the strokes of a pixel matrix to the pad.</summary>
        public void AddPixelData(string pixelMatrix)
        {
            GraphicsList.AddRange(ToStrokes(pixelMatrix));
            Invalidate();
        }

        private List<PointMatrixStroke> ToStrokes(string pixelMatrix)
        {
            List<PointMatrixStroke> strokes = new List<PointMatrixStroke>();
            foreach (string stroke in pixelMatrix.Split('|'))
            {
                PointMatrixStroke ms = new PointMatrixStroke();
                ms.PenWidth = PenWidth;
                DateTime time = DateTime.Now;
                foreach (string[] f in Utils.Fields(stroke))
                {
                    double dt = 0;
                    if (f.Length > 4)
                        double.TryParse(f[4], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dt);
                    time = time.AddMilliseconds(dt);
                    ms.AddPoint(new PointF(float.Parse(f[0]), float.Parse(f[1])));
                    ms.AddLineWidth(f.Length > 2 ? int.Parse(f[2]) : PenWidth);
                    ms.AddTimeStamp(time);
                }
                if (ms.pointArray.Count > 0)
                {
                    ms.PenWidth = (int)ms.LineWidthArray[0];
                    strokes.Add(ms);
                }
            }
            return strokes;
        }

        /// <summary>Shows a stored sample of a symbol.</summary>
        public void DrawASample(int standardID, int symbolID, int sampleNo)
        {
            StandardData sd = new StandardDataServices().GetStandardData(standardID, sampleNo, symbolID);
            if (sd != null)
                AddPixelData(sd.PixelMatrix);
        }

        public void DrawASample1(string pixelMatrix)
        {
            AddPixelData(pixelMatrix);
        }

        /// <summary>Replays a pixel matrix stroke by stroke, one every mytimerInterval ms.</summary>
        public void DrawAnimated(string pixelMatrix)
        {
            animation = new Queue<PointMatrixStroke>(ToStrokes(pixelMatrix));
            animationTimer.Interval = Math.Max(mytimerInterval, 1);
            animationTimer.Start();
        }

        /// <summary>Every step-th point of the matrix, shown as dots while IsDrawDotsPath is set.</summary>
        public void DrawDotsPath(string pixelMatrix, int step)
        {
            List<PointF> points = Utils.GetPointListFromPixelMatrix(pixelMatrix);
            dotsPath.Clear();
            for (int i = 0; i < points.Count; i += Math.Max(step, 1))
                dotsPath.Add(new PointF(points[i].X * Scale + Scaleoffset, points[i].Y * Scale + Scaleoffset));
            Invalidate();
        }

        #endregion

        #region Segment marks

        /// <summary>Applies the moved segment-start marks to the segments of the checked strokes.</summary>
        public void AdjustSegments()
        {
            StrokeSugesstion suggestion = new StrokeSugesstion();
            foreach (Stroke stroke in StrokeListSm)
                suggestion.MakeAdjusments(MarkCircleList, stroke);
            Invalidate();
        }

        /// <summary>Puts a red split mark at the top left; dropped on a segment, it splits it there.</summary>
        public void InitMovingCircle()
        {
            MarkCircleList.Add(new CircleMark { BackColor = Brushes.Red, CenterX = 10, CenterY = 10, ID = MarkCircleList.Count + 1 });
            Invalidate();
        }

        /// <summary>Takes back the last split mark not yet used.</summary>
        public void UndoMarkCircle()
        {
            int last = MarkCircleList.FindLastIndex(c => c.BackColor == Brushes.Red);
            if (last >= 0)
                MarkCircleList.RemoveAt(last);
            Invalidate();
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            PointF pt = new PointF(e.X, e.Y);
            if (IsHitTest)
            {
                foreach (CirclIntercept c in IntereptCircleList)
                    if (c.Contains(pt))
                    {
                        StrokeInterceptData = c;
                        if (!StrokeInterceptDataEvantFired && StrokeInterceptEvent != null)
                        {
                            StrokeInterceptDataEvantFired = true;
                            StrokeInterceptEvent(this, e);
                        }
                        return;
                    }
                if (IsMoveDrawCircle)
                {
                    dragged = MarkCircleList.FindLast(c => c.Contains(pt));
                    if (dragged != null)
                        return;
                }
                foreach (Stroke stroke in AnalysedStrokes())
                    foreach (Segment seg in stroke.SegmentList)
                        if (seg.PointSet.Count > 1 && seg.HitTest(pt))
                        {
                            ShowSegmentName(seg, e);
                            return;
                        }
                return;
            }
            if (IsDisableDraw || e.Button != MouseButtons.Left)
                return;
            current = new PointMatrixStroke();
            current.PenWidth = PenWidth;
            GraphicsList.Add(current);
            AddPoint(pt);
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            PointF pt = new PointF(e.X, e.Y);
            if (dragged != null)
            {
                dragged.CenterX = pt.X;
                dragged.CenterY = pt.Y;
                dragged.IsChanged = true;
                Invalidate();
            }
            else if (current != null)
            {
                if (current.pointArray.Count > 0 && (PointF)current.pointArray[current.pointArray.Count - 1] == pt)
                    return;
                AddPoint(pt);
                if (IsCaptureAnimation && current.pointArray.Count % CaptureEvery == 0)
                    imageList.Add(CreateAImage(false, Width, Height));
            }
            else if (IsHitTest)
            {
                // Pointing at a segment-start mark names its segment.
                CircleMark mark = MarkCircleList.Find(c => c.SG != null && c.Contains(pt));
                if (mark != null && mark.SG.SegmentName != CurSegmentName)
                    ShowSegmentName(mark.SG, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragged != null)
            {
                if (dragged.BackColor == Brushes.Red)
                    Split(dragged, e);
                dragged = null;
                Invalidate();
            }
            if (current == null)
                return;
            current = null;
            Capture = false;
            if (IsCaptureAnimation)
                imageList.Add(CreateAImage(false, Width, Height));
            Invalidate();
            if (MouseUpEvent != null)
                MouseUpEvent(this, EventArgs.Empty);
        }

        private void AddPoint(PointF pt)
        {
            current.AddPoint(pt);
            current.AddLineWidth(PenWidth);
            current.AddTimeStamp(DateTime.Now);
            Invalidate();
        }

        private void ShowSegmentName(Segment seg, MouseEventArgs e)
        {
            CurSegmentName = seg.SegmentName;
            if (SegmentNameEvent != null)
                SegmentNameEvent(this, e);
        }

        /// <summary>A split mark dropped on a segment splits that segment at the nearest point.</summary>
        private void Split(CircleMark mark, MouseEventArgs e)
        {
            PointF pt = new PointF(mark.CenterX, mark.CenterY);
            foreach (Stroke stroke in StrokeListSm)
                foreach (Segment seg in stroke.SegmentList)
                    if (seg.PointSet.Count > 1 && seg.HitTest(pt))
                    {
                        mark.SG = seg;
                        mark.STK = stroke;
                        mark.StrokeNumber = stroke.StrokeNumber;
                        mark.FindSplitPoint();
                        mark.IsSplit = true;
                        int strokeNumber, splitIndex;
                        if (new StrokeSugesstion().MakeSplit(MarkCircleList, StrokeListSm, out strokeNumber, out splitIndex) && SplitDoneEvent != null)
                            SplitDoneEvent(this, e);
                        return;
                    }
        }

        private List<Stroke> AnalysedStrokes()
        {
            List<Stroke> strokes = new List<Stroke>(StrokeListSm);
            strokes.AddRange(StrokeListEv);
            return strokes;
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            if (MyBmp == null || MyBmp.Width != Math.Max(Width, 1) || MyBmp.Height != Math.Max(Height, 1))
                MyBmp = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
            using (Graphics g = Graphics.FromImage(MyBmp))
            {
                g.Clear(BackColor);
                Background.Draw(g);
                DrawWindowsFont font = new DrawWindowsFont();
                if (IsDrawString && FontType != "")
                    font.DrawString(Character, FontType, g);
                if (IsDrawStringOutLine)
                    font.DrawString1(Character, FontType, g);
                if (IsDrawDotsPath)
                    foreach (PointF p in dotsPath)
                        g.FillEllipse(Brushes.Gray, p.X - 2, p.Y - 2, 4, 4);
                for (int i = 0; i < GraphicsList.Count; i++)
                {
                    PointMatrixStroke ms = (PointMatrixStroke)GraphicsList[i];
                    if (IsValidationFail && IncorrectStrokeIDList.Contains(i + 1))
                        ms.Draw(g, i + 1, true);
                    else
                        ms.Draw(g, ms != current);
                }
                // Analysed strokes in black; segments given a colour (loops, antennas) over them.
                if (IsHitTest)
                    foreach (Stroke stroke in AnalysedStrokes())
                    {
                        if (stroke.PointSet.Count > 1)
                            g.DrawLines(new Pen(Color.Black, 4), stroke.PointSet.ToArray());
                        else if (stroke.PointSet.Count > 0)
                            stroke.Draw(g, PenWidth);
                        foreach (Segment seg in stroke.SegmentList)
                        {
                            if (seg.SegmentColor.ToArgb() == Color.White.ToArgb())
                                continue;
                            if (seg.PointSet.Count >= 4)
                                seg.Draw(g);
                            else if (seg.PointSet.Count > 1)
                                g.DrawLines(new Pen(seg.SegmentColor, 4), seg.PointSet.ToArray());
                        }
                    }
                foreach (CircleMark c in MarkCircleList)
                    c.Draw(g);
                foreach (CirclIntercept c in IntereptCircleList)
                    c.Draw(g);
                foreach (GuideArrow a in GuideArrowList)
                    a.Draw(g);
            }
            e.Graphics.DrawImage(MyBmp, 0, 0);
        }
    }
}
